/*
 * Puts a picture on this object's UI Image, either from a local file or from a URL. A URL is
 * cached as a file named by its md5 hash under Utils.ImagePath(). SetAsyncImage reads that file
 * when it exists and otherwise starts the DownloadImage coroutine, which shows the result and
 * saves it as JPG for the next call. A failed download is retried once after five seconds through
 * RepeatDownloadImage.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;                //<span lang="JA">ただ、　Imageを操作するため,という理由でこの行を加える</span>

public class UIAsyncImageDownload : MonoBehaviour {
	private string m_TextureName;
	private Texture2D m_Texture2D;
	private bool m_isRepeat = false;    //重複ダウンロードをするか
	private string m_repeatUrl = string.Empty;

	public void SetImage(string filename)
	{
		m_Texture2D = new Texture2D(1, 1);
		m_TextureName = filename;
		LoadLocalImage ();
	}

	public void SetAsyncImage (string url)
	{
		m_Texture2D = new Texture2D(1, 1);
		m_TextureName = Utils.ImagePath() + Utils.md5 (url);
		if (!File.Exists (m_TextureName)) {
			StartCoroutine (DownloadImage (url));
		}
		else {
			LoadLocalImage ();
		}
	}
		
	IEnumerator DownloadImage(string url)
	{
		LogUtil.GetInstance ().WriteGame ("[DownLoading]:" + url);
		// Kept locally because m_TextureName can change while the request is pending, and the
		// check below compares against it.
		string textureName = Utils.ImagePath() + Utils.md5 (url);
		WWW www = new WWW( url );
		yield return www;
		if( www.error != null)
		{
			LogUtil.GetInstance ().WriteGame ("[DownLoading Error]:" + url);
			// m_isRepeat is never cleared, so after the first failure no later failure schedules
			// another retry.
			if (!m_isRepeat) {
				m_repeatUrl = url;
				m_isRepeat = true;
				Invoke ("RepeatDownloadImage", 5f);
			}
			www.Dispose();
			yield break;
		}
		m_Texture2D = www.texture;
		www.Dispose();
		//read texture into a new Texture2D
		LogUtil.GetInstance ().WriteGame ("[DownLoading Texture2D width=]:" + m_Texture2D.width + " height=" + m_Texture2D.height);
		//<span lang="JA">新しいSpriteを作る:</span>
		Sprite tempSprite = new Sprite();
		//<span lang="JA">テクスチャをSpriteに変換:</span>
		tempSprite = Sprite.Create(m_Texture2D, new Rect(0, 0, m_Texture2D.width, m_Texture2D.height), new Vector2(0,0)); 
		//<span lang="JA">Spriteを作ったらSpriteを貼り付けるコンポネント:(</span>ここでImageコンポネントを取って来る)
		// A later SetAsyncImage or SetImage has asked for another picture: keep showing that one.
		if (m_TextureName == textureName)
			GetComponent<Image>().sprite = tempSprite;
		// Saving waits until the end of the frame, after the sprite is assigned.
		yield return new WaitForEndOfFrame();

		byte[] jpgData = tempSprite.texture.EncodeToJPG();
		//创建储存文件夹
		if (!Directory.Exists (Utils.ImagePath ())) 
		{
			Directory.CreateDirectory (Utils.ImagePath ());
		}
		// Writing to the md5 path makes the next SetAsyncImage for this URL take the
		// LoadLocalImage branch.
		File.WriteAllBytes (textureName, jpgData);
		yield return null;
	}

	private void LoadLocalImage()
	{
		LogUtil.GetInstance ().WriteGame ("[LoadLocalImage]:" + m_TextureName);
		using (WWW www = new WWW(Utils.platformPathHead() + m_TextureName))
		{
			while (!www.isDone) ;
			if(www.error != null)
			{
				LogUtil.GetInstance ().WriteGame ("[LoadLocalImage Error]:" + m_TextureName);
				// On error the Image keeps its previous sprite.
				return;
			}
			//read texture into a new Texture2D
			m_Texture2D =www.texture;
			LogUtil.GetInstance ().WriteGame ("[LoadLocalImage Texture2D width=]:" + m_Texture2D.width + " height=" + m_Texture2D.height);
			//<span lang="JA">新しいSpriteを作る:</span>
			Sprite tempSprite = new Sprite();
			//<span lang="JA">テクスチャをSpriteに変換:</span>
			tempSprite = UnityEngine.Sprite.Create(m_Texture2D, new UnityEngine.Rect(0, 0, m_Texture2D.width, m_Texture2D.height), new Vector2(0,0)); 
			//<span lang="JA">Spriteを作ったらSpriteを貼り付けるコンポネント:(</span>ここでImageコンポネントを取って来る)
			GetComponent<Image>().sprite = tempSprite;
		}
	}

	/// <summary>
	/// Invoke passes no arguments, so the URL comes from m_repeatUrl.
	/// </summary>
	void RepeatDownloadImage() {
		StartCoroutine (DownloadImage (m_repeatUrl));
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}
}
