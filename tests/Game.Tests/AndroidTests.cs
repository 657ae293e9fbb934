/*
 * Checks that AndroidUtil calls reach the shared MainWWActivity as named calls with their
 * arguments, in call order. It also checks that getters answer from the activity's Device table,
 * giving an empty string for a key never set.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AndroidTests
    {
        [Fact]
        public void CallsReachTheActivityAndGettersAnswerFromTheDevice()
        {
            MainWWActivity activity = MainWWActivity.Instance;
            activity.Calls.Clear();
            activity.Device["getStrAddress"] = "1 Harbour Road";

            // initAMAP is recorded as two calls, initLocation and then initNearby, which share its
            // arguments between them; the uid goes to both.
            AndroidUtil.Instance().initAMAP(true, "Location", 500, 60, "Nearby", "u42", 20);
            AndroidUtil.Instance().CopyMyUid("u42");
            AndroidUtil.Instance().yaya_loginRoom("room7", "Voice");

            Assert.Equal(new[] { "initLocation", "initNearby", "CopyMyUidTo", "yayaLoginRoom" }, activity.Calls.ConvertAll(c => c.Key));
            Assert.Equal(new object[] { true, "Location", "u42" }, activity.Calls[0].Value);
            Assert.Equal(new object[] { 500, 60, "Nearby", "u42", 20 }, activity.Calls[1].Value);
            Assert.Equal(new object[] { "room7", "Voice" }, activity.Calls[3].Value);
            Assert.Equal("1 Harbour Road", AndroidUtil.Instance().getAddress());
            Assert.Equal(string.Empty, AndroidUtil.Instance().getCity());
        }
    }
}
