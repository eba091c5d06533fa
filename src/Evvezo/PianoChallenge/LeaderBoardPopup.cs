/*
 * Runs a leaderboard popup with a friend tab and a global tab. OnSet sets the login panels from
 * the Facebook link and login state, binds both views to the manager's boards and picks the first
 * tab. OnSet picks the global tab when Facebook isn't linked, or when global viewing is allowed
 * and the friend board isn't populated yet; otherwise it picks the friend tab. The tab methods
 * swap the tab graphics and show one view while hiding the other. While the popup is enabled,
 * message bus events refresh the login panels and reveal the friend list once it loads.
 */
using System;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class LeaderBoardPopup : SSController
    {
        [SerializeField]
        private LeaderboardView friendTab;

        [SerializeField]
        private LeaderboardView globalTab;

        [SerializeField]
        private GameObject[] activeTabs;

        [SerializeField]
        private GameObject[] inactiveTabs;

        [SerializeField]
        private GameObject facebookPanel = null;

        [SerializeField]
        private GameObject friendLoginText = null;

        [SerializeField]
        private GameObject globalLoginText = null;

        [SerializeField]
        private GameObject loggingIn;

        [SerializeField]
        private GameObject notLoggedIn;

        [SerializeField]
        private UILabel requireText;

        private int currentTab = 1;
        private bool needReload = true;

        private bool needRefreshListView = true;

        public override void OnEnable()
        {
            base.OnEnable();
            SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.FriendsLoaded, OnFriendsLoaded);
            SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.LoginFinished, OnLoginFinished);
        }

        public override void OnDisable()
        {
            SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.FriendsLoaded, OnFriendsLoaded);
            SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.LoginFinished, OnLoginFinished);
            base.OnDisable();
        }

        public override void OnSet(object data)
        {
            bool isFBLinked = SingletonMono<ProfileHelper>.Instance.IsFacebookLinked;
            // The not-logged-in panel shows only when the account is neither linked nor logging
            // in, so a linked, idle account hides both panels.
            notLoggedIn.SetActive(!isFBLinked && !SingletonMono<ProfileHelper>.Instance.IsLoggingIn);
            loggingIn.SetActive(SingletonMono<ProfileHelper>.Instance.IsLoggingIn);
            friendTab.Init(Singleton<LeaderboardManager>.Instance.FriendLeaderboard);
            globalTab.Init(Singleton<LeaderboardManager>.Instance.GlobalLeaderboard);

            if (!isFBLinked)
            {
                OpenGlobalTab();
            }
            else
            {
                var leaderboard = Singleton<LeaderboardManager>.Instance.FriendLeaderboard.Leaderboard;
                var friendsPopulated = leaderboard != null && leaderboard.Populated;

                // Example: linked, friend board still null, so friendsPopulated is false; with
                // global viewing allowed the popup opens on global, otherwise on friends with the
                // friend view hidden.
                if (Singleton<LeaderboardManager>.Instance.CanViewGlobalLeaderboard && friendsPopulated == false)
                    OpenGlobalTab();
                else
                    OpenFriendTab();
            }
        }

        public void CloseThisPopUp()
        {
            SingletonMono<SceneManager>.Instance.CloseScene();
        }

        public void OpenFriendTab()
        {
            friendLoginText.SetActive(true);
            globalLoginText.SetActive(false);
            // Index 0 of both arrays is the friend tab and index 1 the global tab, so each array
            // needs at least two entries.
            activeTabs[0].SetActive(true);
            activeTabs[1].SetActive(false);
            inactiveTabs[0].SetActive(false);
            inactiveTabs[1].SetActive(true);
            requireText.gameObject.SetActive(false);
            facebookPanel.SetActive(false);
            // The global view is hidden. A friend board held already shows at once; otherwise the
            // friend list appears when OnFriendsLoaded fires.
            globalTab.Hide();
            var leaderboard = Singleton<LeaderboardManager>.Instance.FriendLeaderboard.Leaderboard;
            if (leaderboard != null && leaderboard.Populated)
                friendTab.Show();
            else
                friendTab.Hide();
        }

        public void OpenGlobalTab()
        {
            friendLoginText.SetActive(false);
            globalLoginText.SetActive(true);
            activeTabs[1].SetActive(true);
            activeTabs[0].SetActive(false);
            inactiveTabs[1].SetActive(false);
            inactiveTabs[0].SetActive(true);

            // The check also shows or hides requireText, so it has to run each time the global tab
            // opens to keep that label current.
            if (CheckGlobalLeaderboardRequirement())
                globalTab.Show();
            else
                globalTab.Hide();

            facebookPanel.SetActive(false);
            friendTab.Hide();
        }

        public void LoginFacebook()
        {
            // The panels switch to logging-in before the call, so OnLoginFinished can still reset
            // them if login finishes at once.
            notLoggedIn.SetActive(false);
            loggingIn.SetActive(true);
            SingletonMono<ProfileHelper>.Instance.LoginFacebook();
        }

        private bool CheckGlobalLeaderboardRequirement()
        {
            int crownRequired = SingletonMono<GameManager>.Instance.GameConfigs.leaderboardCrownsRequired;
            // Example: 10 crowns required and 7 held gives false, so the label shows with 10 put
            // in place of the {0} placeholder.
            bool isValid = SingletonMono<HighScoreManager>.Instance.TotalCrowns >= crownRequired;
            requireText.gameObject.SetActive(!isValid);
            if (!isValid)
                requireText.text = Localization.Get("386").Replace("{0}", crownRequired.ToString());
            return isValid;
        }

        private void OnLoginFinished(Message msg)
        {
            bool isFBLinked = SingletonMono<ProfileHelper>.Instance.IsFacebookLinked;
            // If the login did not link the account, the not-logged-in panel returns so the user
            // can try again.
            notLoggedIn.SetActive(!isFBLinked);
            loggingIn.SetActive(false);
        }

        private void OnFriendsLoaded(Message msg)
        {
            facebookPanel.SetActive(false);

            // Checks the global view's own active flag, so a friend list that arrives while the
            // global tab is showing does not appear over it.
            if (globalTab.gameObject.activeSelf) return;

            friendTab.Show();
        }
    }
}
