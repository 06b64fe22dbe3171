using Xunit;

public class AudioTests
{
	[Fact]
	public void CategoriesSwitchAndVolumesMultiply()
	{
		using (Game g = new Game(""))
		{
			// Expected: switching category 0 off reports "Music false" and mutes only the music
			// source. The effect's 0.25 is its channel volume 0.5 times MainVoice 0.5. The music's
			// 0.5 is its untouched channel times MainVoice 0.5. GetAudioClip(1) gives back the
			// clip that was played on channel 1.
			Assert.Equal("Music false|true false|0.5 0.25|true", g.Lua("Run", @"
				local am = Utils.AddComponent(G.gameObject, '', 'AudioManager')
				local clip = Utils.CreateAudioClipByPcm({0, 0, 1, 0, 2, 0})
				local seen
				AudioManager.OnSwitchChanged = function(t, on) seen = tostring(t) .. ' ' .. tostring(on) end
				local music = am:GetAudioObject(am:PlayAudio(0, clip, true)):GetComponent('AudioSource')
				local effect = am:GetAudioObject(am:PlayAudio(1, clip)):GetComponent('AudioSource')
				am:SetAudioSwitch(0, false)
				am:SetChannelVolume(1, 0.5)
				am.MainVoice = 0.5
				return seen .. '|' .. tostring(music.mute) .. ' ' .. tostring(effect.mute) .. '|' ..
					music.volume .. ' ' .. effect.volume .. '|' .. tostring(am:GetAudioClip(1) == clip)"));
		}
	}

	[Fact]
	public void AgentFadesInAndOutAndSongsEnd()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				local go = Utils.Child(G.gameObject, 'R2SdkIosCallbackEntry')
				A = Utils.AddComponent(go, '', 'AudioSourceAgent')
				A.clip = Utils.CreateAudioClipByPcm({0, 0, 1, 0})
				A.fadeTime = 1
				A.mode = 1
				A:Play()");
			// Half of the one-second fade-in has passed, so the volume should be near half,
			// checked within 0.4 to 0.6.
			g.Seconds(0.5f);
			Assert.InRange((double)g.Lua("Run", "return A.AudioSource.volume"), 0.4, 0.6);
			g.Lua("Run", "A:Stop()");
			// Stop starts a fade-out, so the source keeps playing until the fade ends, and has
			// stopped 0.6 s later.
			Assert.Equal(true, g.Lua("Run", "return A.AudioSource.isPlaying"));
			g.Seconds(0.6f);
			Assert.Equal(false, g.Lua("Run", "return A.AudioSource.isPlaying"));
		}
	}

	[Fact]
	public void APlayingAgentsVolumeIsHeardAtOnce()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				Utils.AddComponent(G.gameObject, '', 'AudioManager'):SetChannelVolume(1, 0.5)
				A = Utils.AddComponent(Utils.Child(G.gameObject, 'R2SdkIosCallbackEntry'), '', 'AudioSourceAgent')
				A.audioType = 1
				A.clip = Utils.CreateAudioClipByPcm({0, 0, 1, 0})
				A:Play()
				A.volume = 0.3");
			g.Frames(1);
			// 0.15 is the agent's volume 0.3 times channel 1's volume 0.5. Because the agent is
			// already playing, it is expected to take effect within one frame.
			Assert.Equal(0.15, (double)g.Lua("Run", "return A.AudioSource.volume"), 3);
		}
	}
}
