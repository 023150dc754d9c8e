/*
 * Sends the typed text to support together with the stored user's panel, name, phone and address,
 * closing on success and keeping the text on failure.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using SharedProject;
using WelraVan.Droid.Classes.util;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// Sends the typed message to support as a ticket from the signed-in user.
    /// </summary>
    [Activity]
    public class SendMessageActivity : AppCompatActivity
    {
        private EditText mMessage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_send_message);
            mMessage = FindViewById<EditText>(Resource.Id.input_message);
            FontUtil.SettingEditTextMobileFont(mMessage, this);
            FindViewById<Button>(Resource.Id.send_message_btn).Click += Send;
        }

        private async void Send(object sender, EventArgs e)
        {
            // A message of only spaces counts as empty, though the text sent is not trimmed.
            if (mMessage.Text.Trim().Equals(""))
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.message_empty), ToastLength.Short).Show();
                return;
            }
            if (!NetworkConnectionUtil.CheckConnection(this))
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
                return;
            }
            // Every field except Description comes from UserHolder, so the ticket is tied to the
            // signed-in user.
            var ticket = new API_SendTicket(new Message_Model
            {
                panelid = UserHolder.PannelId,
                username = UserHolder.UserName,
                pap = UserHolder.PAP,
                Description = mMessage.Text,
                tel = UserHolder.Tell,
                address = UserHolder.Address,
                fullname = UserHolder.FullName
            });
            // On success the screen closes; on failure it stays open with the text, so the user
            // can try again.
            ticket.DataCallBack += (s, args) => RunOnUiThread(() =>
            {
                if (args.Status)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.message_sent), ToastLength.Short).Show();
                    Finish();
                }
                else
                    Toast.MakeText(this, Resources.GetString(Resource.String.common_sorry_Error), ToastLength.Short).Show();
            });
            await ticket.Call();
        }
    }
}
