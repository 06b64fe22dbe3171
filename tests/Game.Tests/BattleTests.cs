/*
 * Runs Lua battle scripts for characters, legions, fighters and bullets through a Game instance,
 * advancing simulated time between calls. Each check then reads the outcome from Lua or from the
 * scene objects: positions, alive flags, member counts and animation states.
 */
using UnityEngine;
using Xunit;

public class BattleTests
{
	[Fact]
	public void CharacterWalksToItsPointThenRunsOnMoveEnd()
	{
		using (Game g = new Game(""))
		{
			// Lua's + binds tighter than .., so the middle number is numPerLegion + 3. "4 4 1"
			// therefore expects shapeID 4, numPerLegion 1 and direction 1.
			Assert.Equal("4 4 1", g.Lua("Run", @"
				C = Character.Create(4.8)
				C.moveSpeed = 2
				C.onMoveEnd = function(c) got[#got + 1] = c.transform.position.x .. ' ' .. c.transform.position.y end
				C:MoveTo({x = 3, y = 4, z = 0})
				return C.shapeID .. ' ' .. C.currShape.numPerLegion + 3 .. ' ' .. C.currDirection"));
			// A 5-unit path from the origin to (3, 4) at speed 2 takes 2.5 s. So onMoveEnd has not
			// fired after 1 s, and it has logged "3 4" by 2.6 s.
			g.Seconds(1);
			Assert.Equal("", g.Lua("Got"));
			g.Seconds(1.6f);
			Assert.Equal("3 4", g.Lua("Got"));
			// The expected directions are 3 for angle 3.9 and 6 for the point (3, -5).
			Assert.Equal(3.0, g.Lua("Run", "C:TurnTo(3.9) return C.currDirection"));
			Assert.Equal(6.0, g.Lua("Run", "C:TurnTo({x = 3, y = -5, z = 0}) return C.currDirection"));
		}
	}

	[Fact]
	public void LegionStandsInItsMatrix()
	{
		using (Game g = new Game(""))
		{
			Assert.Equal("6 9", g.Lua("Run", @"
				L = Legion.Create(1, 6)
				L.overrideMatrix = {x = 3, y = 2}
				L.overrideMatrixSize = {x = 2, y = 1}
				L:Sort({x = 10, y = 0, z = 0})
				return L.Count .. ' ' .. L.maxNum"));
			Legion legion = Object.FindObjectOfType<Legion>();
			// With 3 columns 2 apart centred on x 10 and 2 rows 1 apart centred on y 0, the first
			// member is at (8, 0.5). The sixth member is at (12, -0.5).
			Assert.Equal(new Vector3(8, 0.5f, 0), legion.transform.GetChild(0).position);
			Assert.Equal(new Vector3(12, -0.5f, 0), legion.transform.GetChild(5).position);
		}
	}

	[Fact]
	public void OppositeLegionsFightUntilOneSideIsGoneThenTheOtherWins()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				A = FightLegion.Create(1, 6) A.side = 1 A:Set(0, 0)
				B = FightLegion.Create(3, 3) B.side = 2 B:Set(6, 0)
				A:Search() B:Search()");
			// The loop is capped at 60 half-second steps, which is 30 simulated seconds, and it
			// stops early once either legion is gone.
			for (int i = 0; i < 60 && (bool)g.Lua("Run", "return A:IsAlive() and B:IsAlive()"); i++)
			{
				g.Seconds(0.5f);
			}
			// Exactly one side must still be alive after the loop.
			Assert.Equal(true, g.Lua("Run", "return A:IsAlive() ~= B:IsAlive()"));
			g.Lua("Run", "Winner = A:IsAlive() and A or B Winner:Victory()");
			FightCharacter survivor = (FightCharacter)g.gm.uluaMgr.DoString("return Winner:GetRandomFightCharacter()")[0];
			Assert.True(survivor.animator.GetCurrentAnimatorStateInfo(0).IsName("victory"));
		}
	}

	[Fact]
	public void BulletReachesItsTargetAndIsRemoved()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				A = FightLegion.Create(2, 1) A.side = 1
				B = FightLegion.Create(1, 1) B.side = 2 B:Set(20, 0)
				Shooter = A:GetRandomFightCharacter()
				Shooter:AttackTo(B:GetRandomFightCharacter())
				Shot = Bullet.Create('bullet/arrow', Shooter, {x = 0, y = 0, z = 0}, {x = 20, y = 0, z = 0}, 1)
				Shot.moveSpeed = 10");
			// The bullet covers 20 units at speed 10 in 2 s, so B still lives at 1.5 s and is dead
			// by 2.1 s.
			g.Seconds(1.5f);
			Assert.Equal(true, g.Lua("Run", "return B:IsAlive()"));
			g.Seconds(0.6f);
			Assert.Equal(false, g.Lua("Run", "return B:IsAlive()"));
			// Once the bullet has hit, no Bullet may remain in the scene.
			Assert.Null(Object.FindObjectOfType<Bullet>());
		}
	}

	[Fact]
	public void LegionMovesForwardInItsMatrixToThePointAtThatSpeed()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", "L = Legion.Create(1, 6) L:MoveForward({x = 10, y = 9, z = 0}, 6)");
			g.Seconds(2.5f);
			Legion legion = Object.FindObjectOfType<Legion>();
			// After 2.5 s the legion stands at the target. Its first and last members sit 1 unit
			// off in x and 0.5 in y on either side of it.
			Assert.Equal(new Vector3(10, 9, 0), legion.transform.position);
			Assert.Equal(new Vector3(9, 9.5f, 0), legion.transform.GetChild(0).position);
			Assert.Equal(new Vector3(11, 8.5f, 0), legion.transform.GetChild(5).position);
		}
	}

	[Fact]
	public void AHitLandsOnlyOnATargetInRange()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				A = FightLegion.Create(1, 2) A.side = 1 A:SetRange(2)
				B = FightLegion.Create(1, 1) B.side = 2 B:Set(1, 0)
				E1 = B:GetRandomFightCharacter()
				E2 = FightCharacter.Create(1, B) E2:SetPosition({x = 30, y = 0, z = 0})
				A:Search()");
			g.Seconds(0.6f);
			// E1 stands 1 unit away, inside range 2, and dies. E2, placed at x 30, survives.
			Assert.Equal("false true", g.Lua("Run", "return tostring(E1:IsAlive()) .. ' ' .. tostring(E2:IsAlive())"));
		}
	}

	[Fact]
	public void AFighterCreatedForALegionIsOneOfItsMembers()
	{
		using (Game g = new Game(""))
		{
			// B starts with one member, so "2" shows that U joined it. Kill returning true shows U
			// was found among the members.
			Assert.Equal("2 true false", g.Lua("Run", @"
				B = FightLegion.Create(1, 1)
				U = FightCharacter.Create(1, B)
				return B.Count .. ' ' .. tostring(B:Kill(U)) .. ' ' .. tostring(U:IsAlive())"));
		}
	}
}
