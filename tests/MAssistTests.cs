using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's GUI state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MAssist.Tests
{
    public class MAssistTests
    {
        /// <summary>
        /// Starts MAssistMain in play mode as Unity does and returns its OnGUI.
        /// </summary>
        private static Action Awake()
        {
            Application.isPlaying = true;
            MAssistMain main = new MAssistMain();
            // Sets MAssistMain.instance, which a test reads later, and runs MLog.Init on the
            // shared writers again.
            typeof(MAssistMain).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
            MethodInfo onGUI = typeof(MAssistMain).GetMethod("OnGUI", BindingFlags.Instance | BindingFlags.NonPublic);
            return () => onGUI.Invoke(main, null);
        }

        private static List<string> Frame(Action draw, EventType type = EventType.Repaint, Vector2 delta = default(Vector2))
        {
            GUILayout.drawn.Clear();
            Event.current = new Event { type = type, delta = delta };
            draw();
            // Copied so that the next pass clearing drawn leaves this result intact.
            return new List<string>(GUILayout.drawn);
        }

        private static void Press(Action draw, string line)
        {
            // The press relies on both passes drawing the same lines in the same order. A line
            // that is not drawn gives -1, which no button index matches, so nothing is pressed.
            GUIUtility.hotControl = Frame(draw).IndexOf(line);
            Frame(draw, EventType.MouseUp);
        }

        private static Vector2 StackPosition(MLogStackFrameView view)
        {
            // Reads the private scroll position by reflection, so renaming that field breaks this
            // lookup.
            return (Vector2)typeof(MLogStackFrameView).GetField("_stackFrameScrollViewPosition", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }

        /// <summary>
        /// A command list of 100 rows of 25 whose height is measured.
        /// </summary>
        private static MCommandDataScrollView CommandRows()
        {
            MCommandDataScrollView view = new MCommandDataScrollView(25, new GUIStyle(), Color.white);
            for (int i = 0; i < 100; i++)
            {
                view.itemList.Add(new MCommandItem("Row" + i, view));
            }
            Frame(view.OnGUI);
            return view;
        }

        private static List<string> RowLabels(List<string> drawn)
        {
            return drawn.FindAll(o => o.StartsWith("Label Row"));
        }

        [Fact]
        public void LoggedEntriesShowAndASelectedOneShowsItsStack()
        {
            Action onGUI = Awake();
            MLog.Log("Game", "first");
            MLog.Log("Net", "second");
            // Each row draws its category as a label, then its message as a button, in logging
            // order, and the rows come first in the frame.
            Assert.Equal(new[] { "Label Game", "Button first", "Label Net", "Button second" }, Frame(onGUI).GetRange(0, 4));

            Press(onGUI, "Button first");
            Assert.Equal("Label MAssist.Tests.MAssistTests.LoggedEntriesShowAndASelectedOneShowsItsStack", Frame(onGUI)[4]);
        }

        [Fact]
        public void CategoryColourRules()
        {
            Color red = new Color(1, 0, 0);
            MLogCategoryData categories = new MLogCategoryData();
            categories.categoryItemList.Add(new LogCategoryItem { name = "Default", color = red });
            categories.categoryItemList.Add(new LogCategoryItem { name = "Net", color = red });
            categories.categoryItemList.Add(new LogCategoryItem { name = "Net", color = Color.white });

            // The test expects "Default" to get darkWhiteColor despite its own entry, a repeated
            // name to take its first entry's colour, and an unknown name to give white.
            Assert.Equal(MAssistSkinManager.darkWhiteColor, categories.GetCategoryColor("Default"));
            Assert.Equal(red, categories.GetCategoryColor("Net"));
            Assert.Equal(Color.white, categories.GetCategoryColor("Unknown"));
        }

        [Fact]
        public void StackViewDrag()
        {
            MLogStackFrameView view = new MLogStackFrameView();
            Action draw = () => view.OnGUI(new MLogData());

            Frame(draw, EventType.MouseDrag, new Vector2(-6, -8));
            // A delta of (-6, -8) is expected to move the position to (6, 8); the next delta of
            // (10, 10) would take it below zero, so it is expected to stop at zero.
            Assert.Equal(new Vector2(6, 8), StackPosition(view));
            Frame(draw, EventType.MouseDrag, new Vector2(10, 10));
            Assert.Equal(Vector2.zero, StackPosition(view));
            Assert.False(view.isDrag);

            Frame(draw, EventType.MouseDrag, new Vector2(-20, 0));
            // Small drags leave isDrag false; a drag of 20 sideways is expected to set it, and the
            // MouseUp pass to clear it.
            Assert.True(view.isDrag);
            Frame(draw, EventType.MouseUp);
            Assert.False(view.isDrag);
        }

        [Fact]
        public void AnErrorRaisesAPopupThatCloses()
        {
            Action onGUI = Awake();
            MLog.Log("Net", "lost", MLogLevel.ERROR);
            Assert.Contains("Label lost", Frame(onGUI));

            Press(onGUI, "Button Close");
            Assert.DoesNotContain("Label lost", Frame(onGUI));
        }

        [Fact]
        public void OnlyErrorsInPlayModeRaiseAPopup()
        {
            Action onGUI = Awake();
            MLog.Log("Game", "info");
            Assert.DoesNotContain("Label info", Frame(onGUI));

            // With play mode off, a fresh writer's Init and an error Write are expected to leave
            // the popup empty.
            Application.isPlaying = false;
            MLogPopupWriter writer = new MLogPopupWriter();
            writer.Init();
            writer.Write(new MLogData { message = "error", level = MLogLevel.ERROR });
            Assert.DoesNotContain("Label error", Frame(onGUI));
        }

        [Fact]
        public void InvokeRunsTheCommandsMethod()
        {
            Action onGUI = Awake();
            List<int> target = new List<int> { 1 };
            // List<int> has one Clear, no Missing and several Sort overloads; the test expects
            // only Clear to run and the other two rows to show Not Found.
            MAssistMain.instance.viewer.commandScrollView.itemList.Add(new MCommandItem("Clear", target));
            MAssistMain.instance.viewer.commandScrollView.itemList.Add(new MCommandItem("Missing", target));
            MAssistMain.instance.viewer.commandScrollView.itemList.Add(new MCommandItem("Sort", target));
            Frame(onGUI);

            Press(onGUI, "Button Invoke");
            Assert.Empty(target);
            List<string> drawn = Frame(onGUI);
            // After the press a single Invoke button is expected to remain.
            Assert.Single(drawn.FindAll(o => o == "Button Invoke"));
            Assert.Equal("Box Not Found", drawn[drawn.IndexOf("Label Missing") + 1]);
            Assert.Equal("Box Not Found", drawn[drawn.IndexOf("Label Sort") + 1]);
        }

        [Fact]
        public void DrawsOnlyTheRowsInView()
        {
            MCommandDataScrollView view = CommandRows();
            List<string> rows = RowLabels(Frame(view.OnGUI));
            Assert.Equal(25, rows.Count);
            Assert.Equal("Label Row0", rows[0]);

            view.GotoEndOfScroll();
            rows = RowLabels(Frame(view.OnGUI));
            // After GotoEndOfScroll, 24 rows are expected, with Row99 last.
            Assert.Equal(24, rows.Count);
            Assert.Equal("Label Row99", rows[23]);
        }

        [Fact]
        public void ADragScrollsTheCommandList()
        {
            MCommandDataScrollView view = CommandRows();
            // The drag delta of -50 takes y from 0 to 50. At rows of 25 that is two rows down, so
            // the first label is Row2.
            Frame(view.OnGUI, EventType.MouseDrag, new Vector2(0, -50));
            Assert.Equal("Label Row2", RowLabels(Frame(view.OnGUI))[0]);
        }
    }
}
