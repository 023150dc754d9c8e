/*
 * Fetches the public Wi-Fi list and delivers it through DataCallBack as PublicWifi. Call needs
 * only UserHolder.AccessToken and posts an empty JSON object through WebService. On HTTP 200 the
 * Content array is parsed after the same character substitution API_Profile applies. Any failure,
 * including a code other than 200, gives an empty, non-null list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SharedProject
{
	public class API_PublicWifi
	{
		public API_PublicWifi()
		{
		}
		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public List<PublicWifi_Model> PublicWifi { get; set; }
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public async Task<bool> Call()
		{
			var nameValue = new NameValueCollection {
				{ Requests_API.Token, UserHolder.AccessToken },
				{ Requests_API.Url, Welravan_API.PublicWifi },
				{ Requests_API.Data, "{}" }
			};

			var data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
			data.DataRecieved += Data_DataRecieved;
			await data.Connect();
			return false;
		}

		private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
		{
			var handler = DataCallBack;

			if (e.HttpCode == HttpStatusCode.OK) {
				try {
					string data = JToken.Parse(e.Data)
						.SelectToken("Content").ToString();

					// The substitution runs on the raw JSON text, so it changes property names as
					// well as values.
					data = data.Replace("ي", "ی");

					var publicWifi = JsonConvert.DeserializeObject<List<PublicWifi_Model>>(data);

					// Status is true even when Content is an empty array.
					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = true,
						HttpCode = e.HttpCode,
						PublicWifi = publicWifi
					});
				} catch {
					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = false,
						HttpCode = e.HttpCode,
						PublicWifi = new List<PublicWifi_Model>()
					});
				}
			}
			else {
				handler?.Invoke(this, new DataRecievdEventArgs {
					Status = false,
					HttpCode = e.HttpCode,
					PublicWifi = new List<PublicWifi_Model>()
				});
			}
		}
	}
}
