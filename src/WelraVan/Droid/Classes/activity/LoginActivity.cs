/*
 * Signs in against the server or lets the user go on as a guest, then opens MainActivity and
 * closes itself. The guest flag in shared preferences is written on both paths, and MainActivity
 * reads it to decide what to show.
 */
using System;
using System.Collections.Specialized;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SharedProject;
using SharedProject.Classes;
using WelraVan.Droid.Classes.util;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// Signs the customer in with user name and password, or lets them go on as a guest.
    /// </summary>
    [Activity]
    public class LoginActivity : AppCompatActivity
    {
        private EditText mUserName, mPassword;
        private ProgressDialog _progress;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.login_activity);
            mUserName = FindViewById<EditText>(Resource.Id.username_edit_text);
            mPassword = FindViewById<EditText>(Resource.Id.password_edit_text);

            // One spinner dialog is shown while a login request runs and dismissed in the
            // callback.
            _progress = new ProgressDialog(this, Resource.Style.WrapContent_Dialog);
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);

            FontUtil.SettingEditTextMobileFont(mUserName, this);
            FontUtil.SettingEditTextMobileFont(mPassword, this);

            FindViewById<Button>(Resource.Id.button_login).Click += Login;
            // A guest skips the server: the flag is set to true before MainActivity starts so it
            // opens in guest mode.
            FindViewById<Button>(Resource.Id.guest_button).Click += delegate
            {
                SetGuest(true);
                StartActivity(new Intent(this, typeof(MainActivity)));
                Finish();
            };
        }

        private void SetGuest(bool guest)
        {
            PreferenceManager.GetDefaultSharedPreferences(this).Edit().PutBoolean("guest_user", guest).Commit();
        }

        private async void Login(object sender, EventArgs e)
        {
            // Only fields that are exactly empty are stopped here; nothing is trimmed.
            if (mUserName.Text.Equals("") || mPassword.Text.Equals(""))
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.login_empty_fields), ToastLength.Short).Show();
                return;
            }
            if (!NetworkConnectionUtil.CheckConnection(this))
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
                return;
            }

            // The form keys come from Requests_API.Login; device fields are sent as empty strings,
            // only the app version is filled and notifications are sent as "0".
            var fields = new Requests_API.Login();
            var login = new API_Login(new NameValueCollection
            {
                { fields.Username, mUserName.Text },
                { fields.Password, mPassword.Text },
                { fields.simcode, "" },
                { fields.micode, "" },
                { fields.hardwareToken, "" },
                { fields.deviceModel, "" },
                { fields.osVersion, "" },
                { fields.appVersion, AppGlobal.AppVersion },
                { fields.playerId, "" },
                { fields.isNotificationAllowed, "0" }
            });
            // The handler is attached before Call so the answer is not missed.
            login.DataCallBack += Login_DataCallBack;
            _progress.Show();
            await login.Call();
        }

        private void Login_DataCallBack(object sender, API_Login.DataRecievdEventArgs e)
        {
            RunOnUiThread(() =>
            {
                _progress.Dismiss();
                if (e.Status)
                {
                    // The user name is kept only after a successful login.
                    UserHolder.UserName = mUserName.Text;
                    // A user who once went on as a guest loses that flag here, so MainActivity
                    // shows the full home and buy tab.
                    SetGuest(false);
                    StartActivity(new Intent(this, typeof(MainActivity)));
                    Finish();
                }
                else
                {
                    // The server's message is shown when there is one, else a general error.
                    Toast.MakeText(this, e.Message ?? Resources.GetString(Resource.String.common_sorry_Error), ToastLength.Short).Show();
                }
            });
        }
    }
}
