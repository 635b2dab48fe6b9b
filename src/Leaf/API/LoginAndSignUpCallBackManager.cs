/*
 * Decides what happens after a Facebook login attempt. It compares the Facebook user with the
 * locally stored ID and asks the player, through question windows, to confirm linking or
 * switching. It then calls LoginAPI or SignUpAPI with paired success and failure handlers. Success
 * handlers either overwrite local data from the server and restart the stage (reset) or keep local
 * data and reopen gameplay (resume). Failure handlers clear or restore the stored Facebook ID
 * before showing a localized error. FormerFacebookID is the only shared state, and the handlers
 * that end a flow close the API loading page.
 */
using System.Collections.Generic;
using Leaf.Data;

namespace Leaf.API {
    public class LoginAndSignUpCallBackManager
    {
        /// <summary>
        /// Holds the ID that was stored before a switch, so a failed or declined switch can write
        /// it back.
        /// </summary>
        private static string FormerFacebookID;

        public static bool NowFacebookEqualsLocalFacebook
        {
            get
            {
                // True when the account that just logged in to Facebook matches the ID saved on
                // this device.
                return FacebookAPI.FB_AccessToken.UserId == PlayerDataDynamic.Instance.facebookID;
            }
        }

        public static void FacebookLoginSuccess()
        {
            // A linked device whose accounts match logs in directly; a different Facebook account
            // first needs the player's confirmation.
            if (PlayerDataDynamic.Instance.IsLoginFacebook)
            {
                if (NowFacebookEqualsLocalFacebook)
                {
                    LoginAPI.Login(OnLoginSuccess, OnLoginFailure);
                }
                else
                {
                    UIService.OpenQuestionWindow(20042, () =>
                    {
                        // The old ID is saved before it is overwritten because LoginAPI.Login
                        // reads facebookID from PlayerDataDynamic, and OnChangedLoginFailure may
                        // need to restore it.
                        FormerFacebookID = PlayerDataDynamic.Instance.facebookID;
                        PlayerDataDynamic.Instance.SetFacebookID(FacebookAPI.FB_AccessToken.UserId);
                        LoginAPI.Login(OnResetGame, OnChangedLoginFailure);
                    }, OnCloseLoading);
                }
            }   
            else
            {
                // Not linked yet: after confirmation the new ID is stored and used to log in, and
                // a failed first login either signs up or clears the ID.
                UIService.OpenQuestionWindow(20041, () =>
                {
                    PlayerDataDynamic.Instance.SetFacebookID(FacebookAPI.FB_AccessToken.UserId);
                    LoginAPI.Login(OnResetGame, OnFirstLoginFailure);
                }, OnCloseLoading);
            }
        }

        public static void FacebookLoginFailure(bool isCancelled)
        {
            // A cancelled login closes the loading page without a message; any other failure shows
            // the text for ERROR_CODE_9999.
            if (!isCancelled)
            {
                UIService.OpenDialogWindow(ErrorCodeDataManager.Instance.Find("ERROR_CODE_9999").Text);
            }
            OnCloseLoading();
        }

        static void OnLoginSuccess(Dictionary<string, object> dict)
        {
            // When the server auth value under key "a" differs from the local auth, server data
            // replaces local data and the game restarts; when they are equal, local progress is
            // kept.
            if (dict["a"].ToString() != PlayerDataDynamic.Instance.auth)
            {
                OnResetGame(dict);
            }
            else
            {
                OnResumeGame(dict);
            }
        }

        static void OnLoginFailure(string errorCode)
        {
            // For this code the player can resume on local data, which calls OnResumeGame without
            // a dictionary, or decline and only close the loading page.
            if (errorCode == "ERROR_CODE_9999")
            {
                UIService.OpenQuestionWindow(20045, () =>
                {
                    OnResumeGame();
                }, OnCloseLoading);
            }
            else
            {
                OnShowError(errorCode);
            }
        }
        
        static void OnFirstLoginFailure(string errorCode)
        {
            // For this code the first login falls back to SignUpAPI.SignUp; any other code drops
            // the newly stored ID and shows the error.
            if (errorCode == "ERROR_CODE_0101")
            {
                SignUpAPI.SignUp(OnResumeGame, OnCleanFacebookIDAndShowError);
            }
            else
            {
                OnCleanFacebookIDAndShowError(errorCode);
            }
        }

        static void OnChangedLoginFailure(string errorCode)
        {
            if (errorCode == "ERROR_CODE_0101")
            {
                // Confirming wipes all local data before signing up; declining writes the former
                // ID back.
                UIService.OpenQuestionWindow(20044, () =>
                {
                    FormatDataService.CleanAllData();
                    SignUpAPI.SignUp(OnResetGame, OnCleanFacebookIDAndShowError);
                }, OnRevertFacebookID);
            }
            else
            {
                OnRevertFacebookIDAndShowError(errorCode);
            }
        }

        static void OnResetGame(Dictionary<string, object> dict)
        {
            // Local data is replaced before a stage starts. Stage 0 is treated as no stage in
            // progress, so stage 1 is unlocked, saved as current and gameplay opens behind the
            // loading page; otherwise the current stage is replayed.
            FormatDataService.ReplaceLocalData(dict);
            if (StageState.NowStageID == 0)
            {
                UIService.OpenLoading(() =>
                {
                    MainPage.DestroyGameObject();

                    StageState.NowStageID = 1;
                    StageDataDynamic.Instance.SaveStageUnlock(1);
                    StageDataDynamic.Instance.SaveNowPlayStage(1);
                    
                    UIService.OpenGamePlay();
                });
            }
            else
            {
                StageService.PlayStage(StageState.NowStageID);
            }

            OnCloseLoading();
        }

        static void OnResumeGame(Dictionary<string, object> dict = null)
        {
            // Without a dictionary, for example when resuming after a login error, the stored
            // Facebook ID and auth stay as they were.
            if (dict != null)
            {
                PlayerDataDynamic.Instance.SetFacebookID(dict["f"].ToString());
                PlayerDataDynamic.Instance.SetAuth(dict["a"].ToString());
            }

            UIService.OpenLoading(() =>
            {
                MainPage.DestroyGameObject();

                // Both branches open gameplay; a current stage of 0 is first set to 1, which is
                // unlocked and saved.
                if (StageState.NowStageID == 0)
                {
                    StageState.NowStageID = 1;
                    StageDataDynamic.Instance.SaveStageUnlock(1);
                    StageDataDynamic.Instance.SaveNowPlayStage(1);

                    UIService.OpenGamePlay();
                }
                else
                {
                    UIService.OpenGamePlay();
                }
            });

            // Closes the API loading page right away; OpenLoading only stores the lambda above on
            // the loading page.
            OnCloseLoading();
        }

        static void OnCleanFacebookIDAndShowError(string errorCode)
        {
            // An empty ID makes IsLoginFacebook false again.
            PlayerDataDynamic.Instance.SetFacebookID(string.Empty);
            OnShowError(errorCode);
        }

        static void OnRevertFacebookIDAndShowError(string errorCode)
        {
            // Writes back the ID that was saved in the switch branch of FacebookLoginSuccess.
            PlayerDataDynamic.Instance.SetFacebookID(FormerFacebookID);
            OnShowError(errorCode);
        }

        static void OnRevertFacebookID()
        {
            PlayerDataDynamic.Instance.SetFacebookID(FormerFacebookID);
            OnCloseLoading();
        }

        static void OnShowError(string errorCode)
        {
            UIService.OpenDialogWindow(ErrorCodeDataManager.Instance.Find(errorCode).Text);
            OnCloseLoading();
        }

        static void OnCloseLoading()
        {
            UIService.CloseAPILoading();
        }
    }
}
