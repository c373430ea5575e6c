/*
 * Exercises the world's effect components and small UI helpers by driving the shared EngineLoop
 * frame by frame and checking positions, callbacks, sprites and texts. A bounce first rises, then
 * settles, and its cleanup callback runs only once timed destruction is switched on. A fly effect
 * leaves the bounce running until its delay has passed, then disables it and lands on the camera's
 * world point for a screen target. The remaining tests check that the balloon drifts within fixed
 * bounds, that the sprite animation runs through its atlases, that a row forwards drags to its
 * scroll list, that the child search is depth-first, and that the floating luck text adds its
 * bonus before it disappears.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.U2D;
using UnityEngine.UI;
using Xunit;

namespace Tests.Game
{
    /// <summary>The world's effects and small UI pieces, as the scene or a prefab holds them.</summary>
    [Collection("Engine")]
    public class HomeEffectsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test method, so the loop is reset once per test
        /// and no frames or time carry over from an earlier test.
        /// </summary>
        public HomeEffectsTests() => EngineLoop.Reset();

        [Fact]
        public void DropBouncesComesToRestAndTimedDestructionRunsTheCleanup()
        {
            var go = new GameObject("drop");
            var bounce = go.AddComponent<BounceEffect>();
            bool cleaned = false;
            go.AddComponent<EffectLiftCycle>().onDestroy = () => cleaned = true;
            // The test relies only on the drop rising above 2 within 60 frames and then resting at
            // y 1, which is the y of the vector passed last.
            bounce.SetUp(2, 0, 6, new Vector3(1, 1, 0));
            float top = 0;
            // The highest point is tracked over all 60 frames because the peak can come on any
            // frame, not only the last one.
            for (int i = 0; i < 60; i++) { EngineLoop.Frame(); top = Mathf.Max(top, go.transform.position.y); }
            Assert.True(top > 2, "it rises first");
            EngineLoop.Run(6);
            Assert.Equal(1, go.transform.position.y, 3);
            // Coming to rest does not run the cleanup by itself; only timed destruction does.
            Assert.False(cleaned);

            // Timed destruction is turned on after the drop has settled, and a 0.5 s delay has to
            // fire within the following one second of engine time.
            bounce.timedDestruction = true;
            bounce.timeBeforDestruction = 0.5f;
            EngineLoop.Run(1);
            Assert.True(cleaned);
        }

        [Fact]
        public void FlyEffectStopsTheBounceAndFliesToTheScreenTarget()
        {
            var cam = new GameObject("cam").AddComponent<Camera>();
            var go = new GameObject("coin");
            // The object stays inactive while the fields are set, so the components' activation
            // callbacks already see the camera, the delay and the target.
            go.SetActive(false);
            go.AddComponent<BounceEffect>();
            bool arrived = false;
            go.AddComponent<EffectLiftCycle>().onDestroy = () => arrived = true;
            var fly = go.AddComponent<FlyEffect>();
            fly.gameCamera = cam;
            fly.delayTime = 0.5f;
            fly.targetPosSC = new Vector2(100, 200);
            go.SetActive(true);
            // At 0.3 s the 0.5 s delay has not passed yet, so the bounce must still be running.
            EngineLoop.Run(0.3f);
            Assert.True(go.GetComponent<BounceEffect>().enabled);
            // RunUntil advances the engine for up to 5 s and reports whether the arrival callback
            // fired in that time.
            Assert.True(EngineLoop.RunUntil(() => arrived, 5));
            Assert.False(go.GetComponent<BounceEffect>().enabled);
            // The landing point is the camera's ScreenToWorldPoint for the target at z 0, and only
            // x and y are compared, to 2 decimals.
            var target = cam.ScreenToWorldPoint(new Vector3(100, 200, 0));
            Assert.Equal(target.x, go.transform.position.x, 2);
            Assert.Equal(target.y, go.transform.position.y, 2);
        }

        [Fact]
        public void BalloonDriftsAroundWhereItStood()
        {
            var go = new GameObject("balloon");
            go.transform.localPosition = new Vector3(10, 20, 0);
            go.AddComponent<SceneBalloonFloat>();
            bool moved = false;
            for (int i = 0; i < 90; i++)
            {
                EngineLoop.Frame();
                var d = go.transform.localPosition - new Vector3(10, 20, 0);
                // Each frame the offset from the start must stay within 5 on x and within 2.5 on y
                // and z.
                Assert.True(System.MathF.Abs(d.x) <= 5 && System.MathF.Abs(d.y) <= 2.5f && System.MathF.Abs(d.z) <= 2.5f);
                // A squared offset above 0.25 means a distance above 0.5; at least one frame has
                // to get that far for the balloon to count as moving.
                moved |= d.sqrMagnitude > 0.25f;
            }
            Assert.True(moved);
        }

        /// <summary>
        /// Builds an atlas of n 1x1 sprites named prefix0 up to prefix(n-1), so the names match the
        /// prefixes given to the animation.
        /// </summary>
        static SpriteAtlas Atlas(string prefix, int n)
        {
            var atlas = new SpriteAtlas();
            atlas.sprites = new Sprite[n];
            for (int i = 0; i < n; i++) { atlas.sprites[i] = Sprite.Create(null, new Rect(0, 0, 1, 1), Vector2.zero); atlas.sprites[i].name = prefix + i; }
            return atlas;
        }

        [Fact]
        public void FrameAnimationStepsThroughTheAtlasAndAOneShotFallsBackToTheFirstClip()
        {
            var go = new GameObject("ani");
            go.SetActive(false);
            var ani = go.AddComponent<SwitchSpriteAtlasImageAni>();
            ani.type = ImageAniType.ImageAni;
            ani.spriteAtlases = new[] { Atlas("idle", 2), Atlas("win", 3) };
            ani.imagePrefixs = new[] { "idle", "win" };
            ani.Speed = 0.1f;
            // The clip at index 1 is requested before activation, which is why win0 already shows
            // right after SetActive.
            ani.ChangeAnimation(1, 0.1f, false);
            go.SetActive(true);
            var image = go.GetComponent<Image>();
            Assert.Equal("win0", image.sprite.name);
            var seen = new System.Collections.Generic.List<string>();
            // Frames of 0.05 s against a speed of 0.1 give about two frames per sprite, and only
            // changes of name are recorded: win0, win1, win2 play once, then the index 0 clip
            // loops as idle0, idle1, idle0.
            for (int i = 0; i < 40; i++) { EngineLoop.Frame(0.05f); if (seen.Count == 0 || seen[^1] != image.sprite.name) seen.Add(image.sprite.name); }
            Assert.Equal(new[] { "win0", "win1", "win2", "idle0", "idle1", "idle0" }, seen.GetRange(0, 6));
        }

        [Fact]
        public void ScrollEventsOfAChildReachItsList()
        {
            var list = new GameObject("list").AddComponent<ScrollRect>();
            list.content = new GameObject("content").AddComponent<RectTransform>();
            list.content.SetParent(list.transform, false);
            var row = new GameObject("row");
            row.transform.SetParent(list.content, false);
            row.AddComponent<EventTrigger>();
            row.AddComponent<PropagateScrollEvent>().scrollView = list;
            var click = row.AddComponent<UIElementButton>();
            int clicks = 0;
            click.onClick = _ => clicks++;
            // One frame lets Start-time setup run before any pointer events arrive.
            EngineLoop.Frame();
            // A 50-unit vertical drag sent to the row must move the list's content, which shows
            // that the row passes its drag events on to the list.
            var data = new PointerEventData(null) { button = PointerEventData.InputButton.Left, delta = new Vector2(0, 50) };
            ExecuteEvents.Execute(row, data, ExecuteEvents.beginDragHandler);
            ExecuteEvents.Execute(row, data, ExecuteEvents.dragHandler);
            ExecuteEvents.Execute(row, data, ExecuteEvents.endDragHandler);
            Assert.NotEqual(0, list.content.anchoredPosition.y);
            // After the drag, a click on the same row still reaches its button exactly once.
            ExecuteEvents.Execute(row, data, ExecuteEvents.pointerClickHandler);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void RecursiveFindSearchesDepthFirstBelowTheParent()
        {
            var root = new GameObject("root").transform;
            var a = new GameObject("a").transform; a.SetParent(root);
            var deep = new GameObject("x").transform; deep.SetParent(a);
            var b = new GameObject("x").transform; b.SetParent(root);
            // Two children are named x: one below a and one directly below root. Because a's
            // subtree is searched before root's next child, the deeper one is returned.
            Assert.Same(deep, TransformUtils.RecursiveFindChild(root, "x"));
            // The parent's own name is never matched, so searching for root gives null.
            Assert.Null(TransformUtils.RecursiveFindChild(root, "root"));
        }
        [Fact]
        public void FloatingLuckTextAddsItsBonusAndRisesAway()
        {
            // Currency starts at 10 so the bonus can be read back as the difference.
            UserData.Currency = 10;
            var go = new GameObject("float");
            go.AddComponent<Text>();
            go.AddComponent<UIFloatTextScript>();
            EngineLoop.Frame();
            // The text is a fixed prefix followed by the bonus; the prefix is stripped and the
            // rest is parsed, and it must fall between 1 and 4.
            int bonus = int.Parse(go.GetComponent<Text>().text.Replace("好运+", ""));
            Assert.InRange(bonus, 1, 4);
            Assert.Equal(10 + bonus, UserData.Currency);
            EngineLoop.Run(0.6f);
            // A destroyed UnityEngine.Object converts to false, so this checks that the text is
            // gone after 0.6 s.
            Assert.False(go);
        }
    }
}
