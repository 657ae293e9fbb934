/*
 * Exercises the game's UI panels, sound manager and loading overlay against a stepped engine loop,
 * driving each panel through its public handlers and checking the resulting objects, texts,
 * positions and outgoing network messages. Every test starts with NewUser, which clears the scene,
 * drops static event subscribers and installs a user with a fresh uid, so uid-keyed PlayerPrefs
 * entries from earlier tests are not seen. Small builders (Child, With, MainScene, HeadPanel, Row,
 * Sound) assemble the object trees the panels expect, and Scene.Frames advances time in 0.1-second
 * steps wherever a panel animates or destroys itself. Messages the game asks to send are captured
 * by Sent while it is in scope, and server replies are fed in through
 * MessageDispather.ResolveAndDispatch. The tutorial helpers need MainScene to have run first,
 * because they open the panel through TorrirelUIManager.instance and MainSceneUI.Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.braleza.codegame;
using com.braleza.proto;
using GameEvent;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// Seed for the per-test uids. NewUser pre-increments it, so the first user gets 770000001,
        /// and every later NewUser or manual ++lastUid gets a uid not yet used in the run, which
        /// keeps the uid-keyed PlayerPrefs entries apart.
        /// </summary>
        private static long lastUid = 770000000L;

        /// <summary>Collects what the game sends to the server while it is open.</summary>
        private sealed class Sent : IDisposable
        {
            /// <summary>
            /// Every message raised through RequestSendNetMessage while this object is subscribed,
            /// in the order raised; tests index into it, so All[1] is the second send.
            /// </summary>
            public readonly List<NetMessage> All = new List<NetMessage>();
            /// <summary>
            /// Subscribing here and removing in Dispose limits capture to the using scope; a Sent
            /// that is never disposed leaves its handler on the static event.
            /// </summary>
            public Sent() { GameEventObserver.RequestSendNetMessage += Keep; }
            /// <summary>
            /// The cast assumes each argument raised on this event is a RequestSendNetMessageArgs;
            /// any other type throws InvalidCastException inside the raise.
            /// </summary>
            private void Keep(GameEventArgs args) { All.Add(((RequestSendNetMessageArgs)args).Msg); }
            public void Dispose() { GameEventObserver.RequestSendNetMessage -= Keep; }

            public T Body<T>(int code)
            {
                // Single throws when no captured message, or more than one, has this code, so
                // calling Body also asserts that the code was sent exactly once.
                NetMessage msg = All.Single(m => m.Header.Code == code);
                // A null body is read as an empty stream, which protobuf-net decodes as a T with
                // every field at its default.
                return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(msg.Body ?? new byte[0]));
            }
        }

        /// <summary>
        /// Resets the shared state each test starts from: it destroys leftover objects, clears two
        /// static event delegates so handlers from earlier tests cannot fire, and installs a user
        /// with 50 gold, 5 gems and a fresh uid, which it returns.
        /// </summary>
        private static long NewUser(string nickname = "老王")
        {
            Scene.Clear();
            GameEventObserver.UpDatePlayerInfoUser = null;
            GameEventObserver.SelectGood = null;
            UserData.Instance.user = new User { uid = ++lastUid, nickname = nickname, gold = 50, gem = 5 };
            return lastUid;
        }

        private static GameObject Child(GameObject parent, string name, bool active = true)
        {
            GameObject go = new GameObject(name);
            // The child is parented first and only then given its active state, so an inactive
            // child is created active and switched off afterwards.
            go.transform.SetParent(parent.transform);
            go.SetActive(active);
            return go;
        }

        private static T With<T>(GameObject parent, string name) where T : Component
        {
            // Shortcut for a fresh active child carrying one component of type T, returned so the
            // caller can wire it into a panel field.
            return Child(parent, name).AddComponent<T>();
        }

        /// <summary>The main scene: the panel opener with its prompt text, and MainSceneUI.</summary>
        private static TorrirelUIManager MainScene()
        {
            // The prompt text starts inactive so a test can see a reply switch it on; MainSceneUI
            // sits on the same root as the manager.
            GameObject root = new GameObject("UIRoot");
            Text prompt = With<Text>(root, "prompt");
            prompt.gameObject.SetActive(false);
            TorrirelUIManager ui = root.AddComponent<TorrirelUIManager>();
            ui.prompt_text = prompt;
            root.AddComponent<MainSceneUI>();
            return ui;
        }

        /// <summary>Opens the guide as the main scene does; its swipe area sits inside the panel.</summary>
        private static NovicPanel OpenNovic()
        {
            // The mode argument comes from MainSceneUI.getNextPromptId. One frame then runs before
            // the test reads any page positions.
            NovicPanel panel = (NovicPanel)TorrirelUIManager.instance.OpenUI("NovicPanel", MainSceneUI.Instance.getNextPromptId());
            Scene.Frames(1);
            return panel;
        }

        private static void Swipe(NovicPanel panel, float fromX, float toX)
        {
            // The swipe handler is looked up anywhere under the panel; if the panel has no
            // NovicMovePanel child, the next line throws a NullReferenceException.
            NovicMovePanel area = panel.GetComponentInChildren<NovicMovePanel>();
            // Only the x distance between down and up matters to these tests, with y held at 300.
            // A 200-unit move (800 to 600) turns the page forward and 600 to 800 turns it back,
            // while 150-unit moves (600 to 450, 600 to 750) change nothing.
            area.OnPointerDown(new PointerEventData { position = new Vector2(fromX, 300) });
            area.OnPointerUp(new PointerEventData { position = new Vector2(toX, 300) });
            // Four 0.1-second frames let the page slide settle before positions are read.
            Scene.Frames(4);
        }

        private static void Arrow(NovicPanel panel, int add, int times = 1)
        {
            // All clicks land before any frame runs, so three clicks from page 1 test the upper
            // clamp in a single burst.
            for (int i = 0; i < times; i++)
            {
                panel.OnArrowClick(add);
            }
            Scene.Frames(4);
        }

        private static float[] Xs(List<GameObject> pages)
        {
            return pages.Select(p => p.transform.localPosition.x).ToArray();
        }

        private static int ShownPage(NovicPanel panel)
        {
            // FindIndex returns the index of the first active page image, or -1 when none is
            // active.
            return panel.page_list_img.FindIndex(p => p.activeSelf);
        }

        /// <summary>
        /// The overlay opens with one dot, reaches two dots after 15 frames, then gains a dot every
        /// 10 frames and wraps from four dots back to one. A second ShowLoad while it is shown
        /// leaves the text alone.
        /// </summary>
        [Fact]
        public void LoadingOverlayCyclesDotsIgnoresASecondShowAndHides()
        {
            NewUser();
            GameObject root = new GameObject("NetWorkingLoadPanel");
            GameObject overlay = Child(root, "networkingload", false);
            NetWorkingLoadPanel panel = root.AddComponent<NetWorkingLoadPanel>();
            panel.networkingload_go = overlay;
            Text text = panel.load_text = With<Text>(overlay, "load_text");
            // Three frames run before the first ShowLoad, so the new component has been through
            // frames before it is used.
            Scene.Frames(3);

            NetWorkingLoadPanel.ForInst(p => p.ShowLoad("连接中"));
            Assert.True(overlay.activeSelf);
            Assert.Equal("连接中.", text.text);
            Scene.Frames(15);
            Assert.Equal("连接中..", text.text);
            panel.ShowLoad("另一个");
            Assert.Equal("连接中..", text.text);
            foreach (string dots in new[] { "...", "....", "." })
            {
                Scene.Frames(10);
                Assert.Equal("连接中" + dots, text.text);
            }
            // 45 frames have passed since ShowLoad at this point. The overlay is still up at 205
            // frames and gone by 215.
            Scene.Frames(160);
            Assert.True(overlay.activeSelf);
            Scene.Frames(10);
            Assert.False(overlay.activeSelf);

            // With no argument the default text is used; the overlay is still up at 205 frames,
            // and HideLoad closes it at once.
            panel.ShowLoad();
            Assert.True(overlay.activeSelf);
            Assert.Equal("正在加载中.", text.text);
            Scene.Frames(205);
            Assert.True(overlay.activeSelf);
            panel.HideLoad();
            Assert.False(overlay.activeSelf);
        }

        /// <summary>
        /// Only the list of the opened mode moves. One arrow click shifts Melee_list_go by one page
        /// width of 1366, while endLess_list_go stays in its opening layout of 0, 1366, 1366.
        /// </summary>
        [Fact]
        public void TutorialOpensForMainScenesModeAndPagesThatModeWithArrowsAndSwipes()
        {
            NewUser();
            MainScene();
            NovicPanel panel = OpenNovic();
            // In the opening layout the current page sits at 0 and both later pages wait at 1366.
            Assert.Equal(new float[] { 0, 1366, 1366 }, Xs(panel.Melee_list_go));
            Assert.Equal(0, ShownPage(panel));

            Arrow(panel, 1);
            Assert.Equal(1, ShownPage(panel));
            Assert.Equal(new float[] { -1366, 0, 1366 }, Xs(panel.Melee_list_go));
            Assert.Equal(new float[] { 0, 1366, 1366 }, Xs(panel.endLess_list_go));

            // Swiping left by 200 goes from page 1 to page 2, which puts the pages at -2732,
            // -1366, 0; each page sits at (index - shown) * 1366.
            Swipe(panel, 800, 600);
            Assert.Equal(2, ShownPage(panel));
            Assert.Equal(new float[] { -2732, -1366, 0 }, Xs(panel.Melee_list_go));
            Swipe(panel, 600, 800);
            Assert.Equal(1, ShownPage(panel));
            Assert.Equal(new float[] { -1366, 0, 1366 }, Xs(panel.Melee_list_go));
        }

        /// <summary>
        /// Arrows clamp the page index to 0..2, and swipes of 150 units in either direction are too
        /// short to turn a page.
        /// </summary>
        [Fact]
        public void TutorialPagesStayWithinZeroToTwoAndShortSwipesDoNothing()
        {
            NewUser();
            MainScene();
            NovicPanel panel = OpenNovic();
            // A back click on page 0 keeps page 0 but lays the pages out at 0, 1366, 2732, not at
            // the opening 0, 1366, 1366.
            Arrow(panel, -1);
            Assert.Equal(0, ShownPage(panel));
            Assert.Equal(new float[] { 0, 1366, 2732 }, Xs(panel.Melee_list_go));

            Arrow(panel, 1);
            Swipe(panel, 600, 450);
            Swipe(panel, 600, 750);
            Assert.Equal(1, ShownPage(panel));

            // Three forward clicks from page 1 stop at page 2.
            Arrow(panel, 1, 3);
            Assert.Equal(2, ShownPage(panel));
            Assert.Equal(new float[] { -2732, -1366, 0 }, Xs(panel.Melee_list_go));

            // Opened again, the panel shows its first page in place.
            panel.Init(0);
            Assert.Equal(0, ShownPage(panel));
            Assert.Equal(new float[] { 0, 1366, 1366 }, Xs(panel.Melee_list_go));
        }

        /// <summary>
        /// The prompt toggle is stored in PlayerPrefs under "NovicShowPrompt" plus the uid. It
        /// survives closing and reopening for the same user, but a new uid starts with it off.
        /// </summary>
        [Fact]
        public void TutorialPromptToggleIsKeptPerUserAndCloseExits()
        {
            long uid = NewUser();
            MainScene();
            NovicPanel panel = OpenNovic();
            Assert.False(panel.prompt_go.activeSelf);
            panel.OnOffShowNovicClick();
            Assert.True(panel.prompt_go.activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("NovicShowPrompt" + uid));

            panel.OnCloseclick();
            Scene.Frames(1);
            // Unity's overloaded equality reports a destroyed object as null, so after one frame
            // this checks that the close destroyed the panel.
            Assert.True(panel == null);
            Assert.True(OpenNovic().prompt_go.activeSelf);
            // The reopened panel is closed through the manager before the second user opens the
            // guide.
            TorrirelUIManager.instance.ExitUI();
            Scene.Frames(1);

            // The second user is swapped in without NewUser, so the scene and manager stay. Only
            // the uid changes, and with it the PlayerPrefs key.
            UserData.Instance.user = new User { uid = ++lastUid, nickname = "小李" };
            panel = OpenNovic();
            Assert.False(panel.prompt_go.activeSelf);
            panel.OnOffShowNovicClick();
            // Two toggles return the prompt to off and write 0 under the new user's key.
            panel.OnOffShowNovicClick();
            Assert.False(panel.prompt_go.activeSelf);
            Assert.Equal(0, PlayerPrefs.GetInt("NovicShowPrompt" + lastUid));
        }

        /// <summary>
        /// OnNextClick closes this guide and opens the next mode's guide. getNextPromptId then
        /// returns 1, and the new panel is reached through NovicPanel.instance; in it the endless
        /// list pages while the melee list keeps its opening layout.
        /// </summary>
        [Fact]
        public void TutorialNextExitsAndOpensTheNextModesGuide()
        {
            NewUser();
            MainScene();
            NovicPanel first = OpenNovic();
            first.OnNextClick();
            Scene.Frames(1);
            Assert.True(first == null);
            Assert.Equal(1, MainSceneUI.Instance.getNextPromptId());
            NovicPanel next = NovicPanel.instance;

            Arrow(next, 1);
            Assert.Equal(new float[] { -1366, 0, 1366 }, Xs(next.endLess_list_go));
            Assert.Equal(new float[] { 0, 1366, 1366 }, Xs(next.Melee_list_go));
        }

        /// <summary>
        /// Flagging the battle-scene guide for this uid makes the first opening show
        /// newUserGuide_go and clear that flag, so the second opening shows no guide.
        /// </summary>
        [Fact]
        public void TutorialFirstTimeGuideIsShownOnceAndClearsTheBattleGuide()
        {
            long uid = NewUser();
            MainScene();
            TorrirelUtilTool.setNewUserGuideNum(uid, GameConst.NewUserGuideCode.BattleSceneUI_Panel, true);
            NovicPanel panel = OpenNovic();
            Assert.True(panel.newUserGuide_go.activeSelf);
            Assert.False(TorrirelUtilTool.getIsGuideNum(uid, GameConst.NewUserGuideCode.BattleSceneUI_Panel));

            panel.OnCloseclick();
            Scene.Frames(1);
            Assert.False(OpenNovic().newUserGuide_go.activeSelf);
        }

        /// <summary>
        /// A full round of the name and sex panel. Opening shows the stored nickname with the
        /// female choice active and sets the CheckInlongin_Panel guide flag, and OnChangePlayerSex
        /// sends one ChangeUserInfo. The server's reply then shows the saved prompt, sends
        /// UserActiveData and destroys the panel.
        /// </summary>
        [Fact]
        public void NameAndSexShowsChoosesSavesAndClosesOnTheReply()
        {
            long uid = NewUser("老王");
            TorrirelUIManager ui = MainScene();
            using Sent sent = new Sent();
            PlayerInfoChangeNameAndSex panel = (PlayerInfoChangeNameAndSex)ui.OpenUI("PlayerInfoChangeNameAndSex", 0);
            Scene.Frames(1);
            Assert.Equal("老王", panel.selfdom_info_text.text);
            Assert.True(panel.change_sex_female_go.activeSelf);
            Assert.False(panel.change_sex_male_go.activeSelf);
            Assert.True(TorrirelUtilTool.getIsGuideNum(uid, GameConst.NewUserGuideCode.CheckInlongin_Panel));

            panel.OnSetSex(1);
            Assert.True(panel.change_sex_male_go.activeSelf);
            Assert.False(panel.change_sex_female_go.activeSelf);
            // The random name comes from the RandomName config, so the test checks only that it
            // starts with some family entry and ends with some given entry.
            panel.RandomName();
            string name = panel.selfdom_info_text.text;
            Assert.Contains(DataConfig.RandomName.all.Values, r => name.StartsWith(r.family));
            Assert.Contains(DataConfig.RandomName.all.Values, r => name.EndsWith(r.given));

            panel.OnChangePlayerSex();
            Assert.Single(sent.All);
            ChangeUserInfo info = sent.Body<ChangeUserInfo>(NetCode.ChangeUserInfo);
            Assert.Equal(name, info.username);
            Assert.Equal(1, info.sex);

            ChangeUserInfo reply = new ChangeUserInfo { devId = "", password = "", username = name, sex = 1 };
            // The reply enters through the dispatcher for the game-server connection, as a
            // received message would.
            MessageDispather.ResolveAndDispatch(GameConst.GameServerConnect, NetMessage.Create(NetCode.ChangeUserInfo, reply));
            Assert.Equal("基本信息已保存", ui.prompt_text.text);
            Assert.True(ui.prompt_text.gameObject.activeSelf);
            // The reply triggers a second send, UserActiveData, at index 1 after the
            // ChangeUserInfo at index 0.
            Assert.Equal(NetCode.UserActiveData, sent.All[1].Header.Code);
            Scene.Frames(1);
            Assert.True(panel == null);

            // With the panel gone, the same reply must neither write the prompt nor send anything;
            // clearing the text first makes any write visible.
            ui.prompt_text.text = string.Empty;
            MessageDispather.ResolveAndDispatch(GameConst.GameServerConnect, NetMessage.Create(NetCode.ChangeUserInfo, reply));
            Assert.Equal(string.Empty, ui.prompt_text.text);
            Assert.Equal(2, sent.All.Count);
        }

        /// <summary>
        /// A stored sex of 1 shows as male at once, with no frame run, and is sent unchanged when
        /// nothing is picked.
        /// </summary>
        [Fact]
        public void NameAndSexOpensWithTheStoredSexAndSavesIt()
        {
            NewUser("老王");
            UserData.Instance.user.sex = 1;
            TorrirelUIManager ui = MainScene();
            using Sent sent = new Sent();
            PlayerInfoChangeNameAndSex panel = (PlayerInfoChangeNameAndSex)ui.OpenUI("PlayerInfoChangeNameAndSex", 0);
            Assert.True(panel.change_sex_male_go.activeSelf);
            Assert.Equal(1, UserData.Instance.user.sex);

            panel.OnChangePlayerSex();
            Assert.Equal(1, sent.Body<ChangeUserInfo>(NetCode.ChangeUserInfo).sex);
        }

        /// <summary>
        /// An empty name is refused locally: nothing is sent, the prompt explains why, and the text
        /// field returns to the stored nickname, which is itself left unchanged.
        /// </summary>
        [Fact]
        public void NameAndSexEmptyNameIsNotSentAndTheStoredNameComesBack()
        {
            NewUser("老王");
            TorrirelUIManager ui = MainScene();
            using Sent sent = new Sent();
            PlayerInfoChangeNameAndSex panel = (PlayerInfoChangeNameAndSex)ui.OpenUI("PlayerInfoChangeNameAndSex", 0);
            panel.selfdom_info_text.text = string.Empty;
            panel.OnChangePlayerSex();

            Assert.Empty(sent.All);
            Assert.Equal("昵称不能为空", ui.prompt_text.text);
            Assert.Equal("老王", panel.selfdom_info_text.text);
            Assert.Equal("老王", UserData.Instance.user.nickname);
        }

        /// <summary>The shop's goods, given as id, item id, type triples.</summary>
        private static void Shop(params int[] goods)
        {
            // Replaces the shop with a fresh one on each call. goods is read three values at a
            // time, so its length must be a multiple of three or goods[i + 1] or goods[i + 2]
            // throws. Shop(11, 1001, 1, 12, 1002, 2) gives good 11 (item 1001, type 1) and good 12
            // (item 1002, type 2).
            UserData.Instance.shopData = new Shop();
            for (int i = 0; i < goods.Length; i += 3)
            {
                UserData.Instance.shopData.good.Add(new ShopGood { id = goods[i], itemId = goods[i + 1], type = goods[i + 2] });
            }
        }

        private static PlayerInfoHeadPanel HeadPanel(out GameObject parent, out Text[] labels)
        {
            GameObject root = new GameObject("PlayerInfoHeadPanel");
            parent = Child(root, "items");
            // The two labels are kept in a fixed order, title then head, and the tests compare
            // their texts in that order.
            labels = new[] { With<Text>(root, "title"), With<Text>(root, "head") };
            PlayerInfoHeadPanel panel = root.AddComponent<PlayerInfoHeadPanel>();
            panel.headItem_parent_go = parent;
            panel.languageNameList = labels.ToList();
            return panel;
        }

        private static List<PlayerInfoSelectHead> HeadItems()
        {
            // Items are found by scanning every live object, so the result follows
            // EngineLoop.GameObjects order and includes items of any panel still alive.
            return EngineLoop.GameObjects.Select(g => g.GetComponent<PlayerInfoSelectHead>()).Where(h => h != null).ToList();
        }

        /// <summary>
        /// Only type-1 goods become items. With goods 11, 12 and 13 of types 1, 2 and 1, the panel
        /// shows 11 and 13, with icons hero_1001_1 and hero_1003_1.
        /// </summary>
        [Fact]
        public void HeadPanelListsTypeOneGoodsSendsThePickAndRefreshesOnTheReply()
        {
            NewUser();
            Shop(11, 1001, 1, 12, 1002, 2, 13, 1003, 1);
            PlayerInfoHeadPanel panel = HeadPanel(out GameObject parent, out Text[] labels);
            panel.init(0);
            List<PlayerInfoSelectHead> items = HeadItems();
            Assert.Equal(2, items.Count);
            Assert.All(items, h => Assert.Same(parent.transform, h.transform.parent));
            Assert.Equal(new[] { "hero_1001_1", "hero_1003_1" }, items.Select(h => h.item_icon.sprite.name));
            Assert.Equal(new[] { "选择头像", "头像" }, labels.Select(t => t.text));

            using (Sent sent = new Sent())
            {
                items[1].OnSelectClick();
                Assert.Equal(13, sent.Body<ShopGood>(NetCode.SelectGood).id);
                // The shop changes before the reply so the refresh has new data; only good 13 is
                // type 1 now.
                Shop(13, 1003, 1, 14, 1002, 2);
                MessageDispather.ResolveAndDispatch(GameConst.GameServerConnect, NetMessage.Create(NetCode.SelectGood, new ShopGood { id = 13 }));
                // The reply itself sends nothing more.
                Assert.Single(sent.All);
            }
            // The refresh reuses the existing item objects. The first shows the one type-1 good
            // left, and the spare second item is hidden rather than destroyed.
            Assert.Equal(items, HeadItems());
            Assert.True(items[0].gameObject.activeSelf);
            Assert.Equal("hero_1003_1", items[0].item_icon.sprite.name);
            Assert.False(items[1].gameObject.activeSelf);
        }

        /// <summary>
        /// With init(1) and a PrepareForPanel present, the select mark starts on the good whose id
        /// equals hero_head_id (11). A click hands the pick to that panel instead of sending it to
        /// the server.
        /// </summary>
        [Fact]
        public void HeadPanelFromThePreparePanelHandsThePickToIt()
        {
            NewUser();
            Shop(11, 1001, 1, 13, 1003, 1);
            PrepareForPanel prepare = new GameObject("PrepareForPanel").AddComponent<PrepareForPanel>();
            prepare.hero_head_id = 11;
            PlayerInfoHeadPanel panel = HeadPanel(out GameObject parent, out Text[] labels);
            panel.init(1);
            Assert.Equal(new[] { "选择英雄", "头像" }, labels.Select(t => t.text));
            List<PlayerInfoSelectHead> items = HeadItems();
            Assert.Equal(new[] { true, false }, items.Select(h => h.item_select_go.activeSelf));

            using (Sent sent = new Sent())
            {
                items[1].OnSelectClick();
                Assert.Empty(sent.All);
            }
            Assert.Equal(13, prepare.hero_head_id);
            Assert.Equal(new[] { false, true }, items.Select(h => h.item_select_go.activeSelf));
        }

        /// <summary>
        /// init runs in both modes before the close, and after one frame the objects are destroyed.
        /// The later SelectGood reply is expected to leave GameEventObserver.SelectGood null and to
        /// create no items.
        /// </summary>
        [Fact]
        public void HeadPanelDestroyedButStillSubscribedDropsTheReplyAndUnsubscribes()
        {
            NewUser();
            Shop(11, 1001, 1);
            PlayerInfoHeadPanel panel = HeadPanel(out GameObject parent, out Text[] labels);
            panel.init(0);
            panel.init(1);
            panel.OnCloseClick();
            Scene.Frames(1);
            Assert.True(parent == null);

            MessageDispather.ResolveAndDispatch(GameConst.GameServerConnect, NetMessage.Create(NetCode.SelectGood, new ShopGood { id = 11 }));
            Assert.Null(GameEventObserver.SelectGood);
            Assert.Empty(HeadItems());
        }

        /// <summary>
        /// Each item compares its own id with the plane's change_head_id, so 1002 gets the right
        /// mark and a hidden button. Picking 1003 moves the choice to it and clears the plane's
        /// head URL.
        /// </summary>
        [Fact]
        public void HeadItemShowsIconAndMarkAndPickingItMakesItThePlanesChoice()
        {
            NewUser();
            PlayerInfoPlane plane = new GameObject("PlayerInfoPlane").AddComponent<PlayerInfoPlane>();
            plane.change_head_id = 1002;
            plane.change_head_url_str = "http://heads/7.png";
            foreach (int id in new[] { 1001, 1002, 1003 })
            {
                PlayerInfoHeadItem item = With<PlayerInfoHeadItem>(plane.gameObject, "head" + id);
                item.item_icon = With<Image>(item.gameObject, "icon");
                item.item_butt_go = Child(item.gameObject, "butt");
                item.item_right_go = Child(item.gameObject, "right");
                item.initData(id);
                plane.head_item_list.Add(item);
            }
            List<PlayerInfoHeadItem> items = plane.head_item_list;
            Assert.Equal(new[] { "hero_1001_1", "hero_1002_1", "hero_1003_1" }, items.Select(i => i.item_icon.sprite.name));
            Assert.Equal(new[] { false, true, false }, items.Select(i => i.item_right_go.activeSelf));
            Assert.Equal(new[] { true, false, true }, items.Select(i => i.item_butt_go.activeSelf));

            items[2].onSelectID();
            Assert.Equal(1003, plane.change_head_id);
            Assert.Equal(string.Empty, plane.change_head_url_str);
            Assert.Equal(new[] { false, false, true }, items.Select(i => i.item_right_go.activeSelf));
            Assert.Equal(new[] { true, true, false }, items.Select(i => i.item_butt_go.activeSelf));
        }

        private static PlayerInfoItemPlane Row()
        {
            // Builds a history row with a medal image, a head image, rank text, an inactive gold
            // background and three skill icon and level pairs.
            GameObject root = new GameObject("PlayerInfoItemPlane");
            PlayerInfoItemPlane row = root.AddComponent<PlayerInfoItemPlane>();
            row.ranking_id_go = With<Image>(root, "ranking").gameObject;
            row.ranking_head_icon_go = With<Image>(root, "head");
            row.show_ranking_id = With<Text>(root, "rank");
            row.show_ranking_one_bj = Child(root, "gold_bj", false);
            row.show_skill_icon_list = new List<GameObject>();
            row.show_skill_text_lv_list = new List<Text>();
            for (int i = 0; i < 3; i++)
            {
                row.show_skill_icon_list.Add(With<Image>(root, "skill" + i).gameObject);
                row.show_skill_text_lv_list.Add(With<Text>(root, "lv" + i));
            }
            return row;
        }

        private static void AssertColor(float r, float g, float b, Color c)
        {
            // Compares red, green and blue exactly and ignores alpha.
            Assert.Equal(new[] { r, g, b }, new[] { c.r, c.g, c.b });
        }

        private static string Sprite(GameObject go)
        {
            // Throws if go has no Image or the Image has no sprite.
            return go.GetComponent<Image>().sprite.name;
        }

        /// <summary>
        /// For room type 1 in first place, the row gets the No_1 medal, the gold background and
        /// white rank text, while the rank column stays empty. Two skills fill the first two icons
        /// and the third is hidden.
        /// </summary>
        [Fact]
        public void HistoryRowShowsTheExploit()
        {
            NewUser();
            PlayerInfoItemPlane row = Row();
            Exploit e = new Exploit { roomTypeNum = 1, time = 1700000000123, roomRank = 1, playerCount = 20, kill = 4, deadNum = 2, gold = 300, heroId = 1001 };
            e.skills.AddRange(new[] { 3001, 3004 });
            e.skillLvs.AddRange(new[] { 2, 3 });
            row.setInitData(e);

            Assert.Equal("大乱斗", row.item_text_model);
            // time is in epoch milliseconds and is shown in local time with the yyyy/M/d HH:mm:ss
            // pattern. The expected string is built the same way, so the check does not depend on
            // the machine's time zone.
            Assert.Equal(DateTimeOffset.FromUnixTimeMilliseconds(1700000000123).ToLocalTime().ToString("yyyy/M/d HH:mm:ss"), row.item_text_time);
            Assert.Equal(new[] { "", "4", "2", "300" }, new[] { row.item_text_rank, row.item_text_killcount, row.item_text_deadcount, row.item_text_gold });
            Assert.Equal("hero_1001", row.ranking_head_icon_go.sprite.name);
            Assert.True(row.ranking_id_go.activeSelf);
            Assert.Equal("No_1", Sprite(row.ranking_id_go));
            Assert.True(row.show_ranking_one_bj.activeSelf);
            Assert.Equal("1", row.show_ranking_id.text);
            AssertColor(1f, 1f, 1f, row.show_ranking_id.color);
            Assert.Equal(new[] { true, true, false }, row.show_skill_icon_list.Select(s => s.activeSelf));
            Assert.Equal(new[] { "skill_3001", "skill_3004" }, row.show_skill_icon_list.Take(2).Select(Sprite));
            Assert.Equal(new[] { "2", "3" }, row.show_skill_text_lv_list.Take(2).Select(t => t.text));
        }

        /// <summary>
        /// For room type 2, ranks 0, 1 and 2 map to words[rank], with no medal or gold background.
        /// Ranks 0 and 1 get the colour (0.43, 0.616, 0.612) and rank 2 gets (0.85, 0.337, 0.345).
        /// </summary>
        [Fact]
        public void HistoryRowRankedShowsDrawWinAndLossWords()
        {
            NewUser();
            PlayerInfoItemPlane row = Row();
            string[] words = { "平局", "胜利", "失败" };
            float[] red = { 0.43f, 0.43f, 0.85f };
            // The same row is reused across ranks, so each pass also checks that the previous
            // pass's state is overwritten.
            for (int rank = 0; rank < 3; rank++)
            {
                row.setInitData(new Exploit { roomTypeNum = 2, roomRank = rank, playerCount = 10, heroId = 1002 });
                Assert.Equal("排位赛", row.item_text_model);
                Assert.Equal(words[rank], row.show_ranking_id.text);
                Assert.False(row.ranking_id_go.activeSelf);
                Assert.False(row.show_ranking_one_bj.activeSelf);
                AssertColor(red[rank], rank < 2 ? 0.616f : 0.337f, rank < 2 ? 0.612f : 0.345f, row.show_ranking_id.color);
            }
        }

        /// <summary>
        /// Second place in room type 1 still gets a medal (No_2). Room type 4 at rank 5 of 20 shows
        /// "5/20" in the rank column and the plain number in the rank text, with no medal and the
        /// colour (0.37, 0.337, 0.42); with no skills, every skill icon is hidden.
        /// </summary>
        [Fact]
        public void HistoryRowRankBeyondThreeShowsPlaceOfCountWithoutMedal()
        {
            NewUser();
            PlayerInfoItemPlane row = Row();
            row.setInitData(new Exploit { roomTypeNum = 1, roomRank = 2, playerCount = 20, heroId = 1001 });
            Assert.Equal("No_2", Sprite(row.ranking_id_go));

            row.setInitData(new Exploit { roomTypeNum = 4, roomRank = 5, playerCount = 20, heroId = 1001 });
            Assert.Equal("大逃杀", row.item_text_model);
            Assert.Equal("5/20", row.item_text_rank);
            Assert.Equal("5", row.show_ranking_id.text);
            Assert.False(row.ranking_id_go.activeSelf);
            Assert.False(row.show_ranking_one_bj.activeSelf);
            AssertColor(0.37f, 0.337f, 0.42f, row.show_ranking_id.color);
            Assert.All(row.show_skill_icon_list, s => Assert.False(s.activeSelf));
        }

        /// <summary>The sound object as its prefab holds it: music source, effect source, manager.</summary>
        private static TorrirelSoundManager Sound(out AudioSource bg, out AudioSource fx)
        {
            // Both sound preferences are set to 0 before the manager is created, so each test
            // starts with music and effects on, whatever an earlier test left behind.
            PlayerPrefs.SetInt("select_bgAudio_list_go", 0);
            PlayerPrefs.SetInt("select_EffectAudio_list_go", 0);
            GameObject go = new GameObject("SoundManager");
            // The tests treat the first AudioSource added as music and the second as effects, so
            // the order of these two AddComponent calls matters.
            bg = go.AddComponent<AudioSource>();
            fx = go.AddComponent<AudioSource>();
            TorrirelSoundManager sound = go.AddComponent<TorrirelSoundManager>();
            sound.Sound_Manager = go;
            Scene.Frames(1);
            return sound;
        }

        /// <summary>
        /// With the music preference at 0, the clip loops and plays at volume 1; at 1, the clip is
        /// still swapped in but at volume 0. Effects play on the second source, and a positioned
        /// effect plays on a separate "One shot audio" object at the given point.
        /// </summary>
        [Fact]
        public void SoundPlaysLoopingMusicByItsMutePreferenceAndEffects()
        {
            NewUser();
            TorrirelSoundManager sound = Sound(out AudioSource bg, out AudioSource fx);
            TorrirelSoundManager.ForInst(s => s.PlayBGaudio("bg_main", 0.3f));
            Assert.Equal("bg_main", bg.clip.name);
            Assert.True(bg.loop);
            Assert.True(bg.isPlaying);
            Assert.Equal(1f, bg.volume);

            PlayerPrefs.SetInt("select_bgAudio_list_go", 1);
            sound.PlayBGaudio("bg_battle");
            // The preference is put back right away so it does not carry into later calls or
            // tests.
            PlayerPrefs.SetInt("select_bgAudio_list_go", 0);
            Assert.Equal("bg_battle", bg.clip.name);
            Assert.Equal(0f, bg.volume);

            sound.PlayAudioEffect("btn_click");
            Assert.Equal("btn_click", fx.clip.name);
            Assert.True(fx.isPlaying);

            sound.PlayAudioEffectAtPos("btn_click", new Vector3(3, 0, -2));
            AudioSource shot = EngineLoop.GameObjects.Single(g => g.name == "One shot audio").GetComponent<AudioSource>();
            Assert.Equal(new Vector3(3, 0, -2), shot.transform.position);
            Assert.Equal("btn_click", shot.clip.name);
            Assert.True(shot.isPlaying);
        }

        /// <summary>
        /// With the effect preference at 1, neither effect call sets a clip, plays a sound or
        /// creates a one-shot object.
        /// </summary>
        [Fact]
        public void SoundEffectsTurnedOffPlayNothing()
        {
            NewUser();
            TorrirelSoundManager sound = Sound(out AudioSource bg, out AudioSource fx);
            PlayerPrefs.SetInt("select_EffectAudio_list_go", 1);
            sound.PlayAudioEffect("btn_click");
            sound.PlayAudioEffectAtPos("btn_click", Vector3.zero);
            PlayerPrefs.SetInt("select_EffectAudio_list_go", 0);
            Assert.Null(fx.clip);
            Assert.False(fx.isPlaying);
            Assert.DoesNotContain(EngineLoop.GameObjects, g => g.name == "One shot audio");
        }
    }
}
