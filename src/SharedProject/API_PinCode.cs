/*
 * Looks up a pin code for the current user and reports its discount, expiry date and code through
 * DataCallBack. The request URL is built from UserHolder.UserId, the pin, a gig amount and a
 * register flag, and the two constructors fix the last two differently. A reply counts as a match
 * only on HTTP 200 with Content.TotalCount other than "0", and only the first row is used.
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
	public class API_PinCode
	{
		private readonly string pinCode;
		private readonly string gigAmount;
		private readonly string isRegister;
		/// <summary>
		/// Values from the last matching reply; a later failed lookup does not clear them.
		/// </summary>
		private string _discount;
		private string _expireDate;
		private string _pinCode;

		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public string Discount { get; set; }
			public string ExpireDate { get; set; }
			public string PinCode { get; set; }
		}

		/// <summary>
		/// Register lookup: the flag is "yes" and the gig amount is "0".
		/// </summary>
		public API_PinCode(string PinCode)
		{
			pinCode = PinCode;
			isRegister = "yes";
			gigAmount = "0";
		}

		/// <summary>
		/// Non-register lookup with a caller-given gig amount; the flag is "No".
		/// </summary>
		public API_PinCode(string PinCode, string GigAmount)
		{
			gigAmount = GigAmount;
			pinCode = PinCode;
			isRegister = "No";
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public async Task<bool> Call()
		{
			var nameValue = new NameValueCollection {
				{ Requests_API.Token , UserHolder.AccessToken},
				{ Requests_API.Url , string.Format(Welravan_API.PinCode, UserHolder.UserId, pinCode, gigAmount, isRegister) },
				{ Requests_API.Data , "{}" }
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

					var count = JToken.Parse(e.Data)
						.SelectToken("Content.TotalCount").ToString();

					// A missing TotalCount makes ToString throw, and a nonzero count with empty
					// Rows makes Model[0] throw; both reach the catch and report Status false.
					if (count != "0") {
						var pin = JToken.Parse(e.Data)
							.SelectToken("Content.Rows").ToString();
						List<Discount_Model> Model = JsonConvert.DeserializeObject<List<Discount_Model>>(pin);
						_discount = Model[0].Discount;
						_expireDate = Model[0].Expiredate;
						_pinCode = Model[0].PinCode;

						handler?.Invoke(this, new DataRecievdEventArgs {
							Status = true,
							HttpCode = e.HttpCode,
							Discount = _discount,
							ExpireDate = _expireDate,
							PinCode = _pinCode,
						});
					}
					else {
						handler?.Invoke(this, new DataRecievdEventArgs {
							Status = false,
							HttpCode = e.HttpCode,
						});
					}
				} catch (Exception) {
					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = false,
						HttpCode = e.HttpCode,
					});
				}
			}
			else {
				handler?.Invoke(this, new DataRecievdEventArgs {
					Status = false,
					HttpCode = e.HttpCode,
				});
			}
		}
	}
}
