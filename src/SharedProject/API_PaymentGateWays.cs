/*
 * Fetches the payment gateways for the current user and delivers them as BankList through
 * DataCallBack. Call builds the request URL from UserHolder.PAP and UserHolder.UserName, so both
 * must already be filled (API_Profile sets them), and sends it through WebService with an empty
 * JSON object as data. The handler deserializes the Content array only on HTTP 200, and every
 * failure path still hands subscribers an empty, non-null BankList.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SharedProject
{
	public class API_PaymentGateWays
	{
		public API_PaymentGateWays()
		{
		}

		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public string Data { get; set; }
			public List<PaymentGateWays_Model> BankList { get; set; }
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public async Task<bool> Call()
		{
			var nameValue = new NameValueCollection {
				{ Requests_API.Token, UserHolder.AccessToken },
				{ Requests_API.Url, string.Format(Welravan_API.PaymentGateways , UserHolder.PAP, UserHolder.UserName) },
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

			// Any code other than 200 skips parsing entirely, but the raw body is still passed on
			// in Data.
			if (e.HttpCode == HttpStatusCode.OK) {
				try {

					string gateways = JToken.Parse(e.Data)
						.SelectToken("Content").ToString();

					var BankList = JsonConvert.DeserializeObject<List<PaymentGateWays_Model>>(gateways);

					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = true,
						HttpCode = e.HttpCode,
						Data = e.Data,
						BankList = BankList
					});

				} catch (Exception) {
					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = false,
						HttpCode = e.HttpCode,
						Data = e.Data,
						BankList = new  List<PaymentGateWays_Model>()
					});
				}
			}
			else {
				handler?.Invoke(this, new DataRecievdEventArgs {
					Status = false,
					HttpCode = e.HttpCode,
					Data = e.Data,
					BankList = new List<PaymentGateWays_Model>()
				});
			}
		}
	}
}
