/*
 * Posts the supplied form fields to the login endpoint through WebService and reports the reply
 * through DataCallBack. A successful reply stores Content.Token in UserHolder.AccessToken, the
 * token every other API class here sends, so those calls use whatever the last successful login
 * stored. Call returns false once Connect completes, and the results come only through the event.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;

namespace SharedProject
{
	public class API_Login
	{
		/// <summary>
		/// Form fields posted as they are to the login endpoint; this class never reads or changes
		/// them.
		/// </summary>
		private readonly NameValueCollection nameValue;

		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public string Data { get; set; }
			public string Message { get; set; }
		}

		public API_Login(NameValueCollection nameValue)
		{
			this.nameValue = nameValue;
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public async Task<bool> Call()
		{

			var data = new WebService(ApiAddresses.Login, nameValue, "POST");
			data.DataRecieved += Data_DataRecieved;
			await data.Connect();
			return false;
		}

		private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
		{
			var handler = DataCallBack;
			try {
				if (e.Status) {
					string Token = JToken.Parse(e.Data)
						.SelectToken("Content.Token").ToString();

					UserHolder.AccessToken = Token;

					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = true,
						HttpCode = e.HttpCode,
						Data = e.Data
					});

				} else {

					// On failure the message text comes from Content.Error when the body's
					// StatusCode is the string "417", and from Content.Token otherwise.
					string Message = JToken.Parse(e.Data)
						.SelectToken("StatusCode").ToString() == "417"
						? JToken.Parse(e.Data)
							.SelectToken("Content.Error").ToString()
						: JToken.Parse(e.Data)
							.SelectToken("Content.Token").ToString();

					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = false,
						HttpCode = e.HttpCode,
						Data = e.Data,
						Message = Message
					});
				}
			} catch (Exception) {
				// Unparsable bodies or missing tokens end here, with neither Data nor Message set.
				handler?.Invoke(this, new DataRecievdEventArgs {
					Status = false,
					HttpCode = e.HttpCode,
				});
			}
		}
	}
}
