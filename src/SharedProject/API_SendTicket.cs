/*
 * Submits a message as a ticket and reports through DataCallBack whether it was accepted. Call
 * serializes the Message_Model with Json.NET as the request data and sends it alongside the stored
 * access token. A reply counts as accepted only on HTTP 200 with Content.Totalcount equal to "1",
 * and every outcome passes the raw body on in Data.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedProject.Classes;

namespace SharedProject
{
	public class API_SendTicket
	{
		private readonly Message_Model message;
		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public string Data { get; set; }
		}

		public API_SendTicket(Message_Model Message)
		{
			message = Message;
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public async Task<bool> Call()
		{
			var nameValue = new NameValueCollection {
				{ Requests_API.Token, UserHolder.AccessToken },
				{ Requests_API.Url, Welravan_API.Ticket},
				{ Requests_API.Data, JsonConvert.SerializeObject(message)}
			};
			var data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
			data.DataRecieved += Data_DataRecieved;
			await data.Connect();
			return false;
		}

		private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
		{
			var handler = DataCallBack;

			// The whole handler is wrapped, so a bad body on any status code still produces
			// exactly one Status false event.
			try {
				if (e.HttpCode == HttpStatusCode.OK) {
					// The path is matched with this exact spelling; if the token is missing,
					// ToString throws and Status false is reported.
					var count = JToken.Parse(e.Data)
					.SelectToken("Content.Totalcount").ToString();

					if (count == "1") {
						var info = JToken.Parse(e.Data)
							.SelectToken("Content.Rows").ToString();

						handler?.Invoke(this, new DataRecievdEventArgs {
							Status = true,
							HttpCode = e.HttpCode,
							Data = e.Data
						});
					}
					else {
						handler?.Invoke(this, new DataRecievdEventArgs {
							Status = false,
							HttpCode = e.HttpCode,
							Data = e.Data
						});
					}
				}
				else {
					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = false,
						HttpCode = e.HttpCode,
						Data = e.Data
					});
				}
			} catch (Exception) {
				handler?.Invoke(this, new DataRecievdEventArgs {
					Status = false,
					HttpCode = e.HttpCode,
					Data = e.Data
				});
			}
		}
	}
}
