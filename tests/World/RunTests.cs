/*
 * Checks the runner's movement, speed and presentation over real runs. A tap turns the runner
 * between +z and +x and it keeps the new heading. Gameplay starts on Play, speed rises, and the
 * round distance and camera target track the runner. The player's view follows its entity while
 * the skin Animator goes from JumpIn to Walk. The tests step the game with Frames, RunUntil or
 * run.Run and compare entity components with scene objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Player;

namespace Zalvevex.Tests.World
{
    public class RunTests
    {
        // Job 11
        [Fact]
        public void ATapTurnsTheRunnerWhoKeepsTheNewDirectionTileAfterTile()
        {
            using var run = new WorldRun(firstRun: false);
            Assert.True(run.Game.Play());
            Assert.True(run.Game.RunUntil(() => run.Player.hasMovementDestination, 10));
            // The first destination is (0, 0, 1), one tile along +z from the start at the origin.
            WorldRun.Near(new Vector3(0, 0, 1), run.Player.movementDestination.value);

            // After the first tap the runner heads along +x and reaches x = 2 while still on row
            // 1, facing +x.
            Assert.True(run.Game.Tap());
            Assert.True(run.Game.RunUntil(() => run.Player.tileCoords.x == 2, 200));
            Assert.Equal(1, run.Player.tileCoords.y);
            WorldRun.Near(Vector3.right, run.Player.movementDirection.value);
            WorldRun.Near(Vector3.right, run.Player.rotation.forward);

            // The second tap turns it back to +z; when z reaches 3, x may be 2 or 3.
            Assert.True(run.Game.Tap());
            Assert.True(run.Game.RunUntil(() => run.Player.tileCoords.y == 3, 200));
            Assert.InRange(run.Player.tileCoords.x, 2, 3);
            WorldRun.Near(Vector3.forward, run.Player.rotation.forward);
        }

        // Job 12
        [Fact]
        public void TheRunStartsWithGameplaySpeedsUpAndTheCameraTargetFollows()
        {
            using var run = new WorldRun(firstRun: false);
            // Thirty frames before Play leave the player at the origin.
            run.Game.Frames(30);
            WorldRun.Near(Vector3.zero, run.Player.position.value);
            Assert.True(run.Game.Play());
            Assert.True(run.Game.RunUntil(() => run.Game.State == GameState.Gameplay, 10));
            // The speed when gameplay begins, compared with the speed after the run below.
            float speed = run.Player.speed.value;

            // Run is expected to use all 300 steps without a kill, so it returns false.
            Assert.False(run.Run(() => run.Player.hasKilled, 300));
            Vector3 at = run.Player.position.value;
            // The bounds treat 300 steps as five units of time at a speed between the first and
            // the latest. For example, speeds 2 then 3 allow x + z from 10 to 16.
            Assert.InRange(at.x + at.z, 5f * speed, 5f * run.Player.speed.value + 1f);
            Assert.True(run.Player.speed.value > speed);
            // The round distance must be within one of x + z, and the camera target entity within
            // 0.5 of the runner.
            Assert.InRange(run.Contexts.meta.roundEntity.distance.value, at.x + at.z - 1f, at.x + at.z + 1f);
            CoreEntity camera = run.Contexts.core.cameraTargetEntity;
            Assert.InRange(Vector3.Distance(camera.position.value, at), 0f, 0.5f);
            // The scene object tagged CameraTarget must sit at the camera target entity's
            // position, within 0.1.
            WorldRun.Near(camera.position.value, GameObject.FindGameObjectWithTag("CameraTarget").transform.position, 0.1f);
        }

        // Job 13
        [Fact]
        public void ThePlayersViewFollowsItsEntityAndItsSkinAnimatesTheRun()
        {
            using var run = new WorldRun(firstRun: false);
            GameObject view = GameObject.FindGameObjectWithTag("Player");
            Animator animator = view.GetComponent<SkinBehaviour>().skinParent.GetComponentInChildren<Animator>();
            // Before Play the skin Animator's JumpIn flag is set; Walk must be set one frame into
            // gameplay.
            Assert.True(animator.GetBool(Animator.StringToHash("JumpIn")));

            Assert.True(run.Game.Play());
            Assert.True(run.Game.RunUntil(() => run.Game.State == GameState.Gameplay, 10));
            run.Game.Frames(1);
            Assert.True(animator.GetBool(Animator.StringToHash("Walk")));

            run.Game.Tap();
            Assert.True(run.Game.RunUntil(() => run.Player.tileCoords.x == 2, 200));
            run.Game.Frames(1);
            // After the tap and one frame, the view must match the entity's position within 0.1
            // and face +x.
            WorldRun.Near(run.Player.position.value, view.transform.position, 0.1f);
            WorldRun.Near(Vector3.right, view.transform.forward);
            // SpeedMultiplier must be at least 1 once the run is under way.
            Assert.True(animator.GetFloat(Animator.StringToHash("SpeedMultiplier")) >= 1f);
        }
    }
}
