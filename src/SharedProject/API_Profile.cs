/*
 * Loads one user's account record by user name and copies its first row into the static UserHolder
 * fields that the other request classes read, such as UserId, UserName and PAP for their URLs. The
 * reply is parsed only on HTTP 200, and success or failure is then reported through DataCallBack
 * with the raw body in Data. Two helpers use Java number formatting with the US locale to turn the
 * bulk-duration text into a traffic amount.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedProject.Classes;
using Java.Text;
using Java.Util;

namespace SharedProject
{
	public class API_Profile
	{
		/// <summary>
		/// Appended to the end of the user-info URL.
		/// </summary>
		private readonly string userName;

		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public string Data { get; set; }
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public API_Profile(string UserName)
		{
			userName = UserName;
		}

		public async Task<bool> Call()
		{
			var nameValue = new NameValueCollection {
				{ Requests_API.Token, UserHolder.AccessToken },
				{ Requests_API.Url, Welravan_API.UserInfo + userName },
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

			// A malformed body or an empty Rows array is reported as Status false.
			if (e.HttpCode == HttpStatusCode.OK) {

				try {
					string data = JToken.Parse(e.Data)
						.SelectToken("Content.Rows").ToString();

					// Every occurrence of the first character is replaced by the second before
					// deserializing, so every profile string stored below uses the second form.
					data = data.Replace("ي", "ی");

					var adsl = JsonConvert.DeserializeObject<List<UserInfo_Model>>(data);

					// Only the first row is read. The fields are assigned one by one, so an
					// exception partway through leaves UserHolder partly updated before Status
					// false is reported.
					UserHolder.Address = adsl[0].AlarmAddress;
					UserHolder.FirstName = adsl[0].Name;
					UserHolder.LastName = adsl[0].Family;
					UserHolder.Adsltypestatus = adsl[0].Adsltypestatus;
					UserHolder.City = adsl[0].City;
					UserHolder.Email = adsl[0].AlarmEmail;
					UserHolder.FullName = adsl[0].FullName;
					UserHolder.Mobile = adsl[0].AlarmMobile;
					UserHolder.Nationalid = adsl[0].AlarmMelliCode;
					UserHolder.PostalCode = adsl[0].PostalCode;
					UserHolder.ProdGoodTitle = adsl[0].ProdGoodTitle;
					UserHolder.ProdGoodId = adsl[0].Adsltype;
					UserHolder.State = adsl[0].State;
					UserHolder.StatusService = adsl[0].StatusService;
					UserHolder.Statususer = adsl[0].Statususer;
					UserHolder.Tell = adsl[0].Adsltelnum;
					UserHolder.UserId = adsl[0].UserId;
					UserHolder.UserName = adsl[0].Adslusername;
					UserHolder.Canrenewcurrentservice = adsl[0].Canrenewcurrentservice;
					UserHolder.BandWid = adsl[0].BandWid;
					// BulkDuration may use "/" as its decimal mark, so it is changed to "." and
					// then scaled by 1024; for example, "1/5" becomes 1.5 and then 1536.
					double Amount = (ConvertStringToDouble(adsl[0].BulkDuration.Replace("/", ".")) * 1024);
					UserHolder.AmountTraffic = ConvertDoubleToString(Amount);
					UserHolder.ChargeDuration = adsl[0].Chargeduration;
					UserHolder.Price = adsl[0].Price;
					UserHolder.AdslType = adsl[0].Adsltype;
					UserHolder.AdslId = adsl[0].AdslId;
					UserHolder.PannelId = adsl[0].Shahradid;
					UserHolder.PAP = adsl[0].PapRepIdX;
					UserHolder.CurrentServiceTraffic = adsl[0].Amount;
					// A missing start or renew date falls back to the current time minus one day,
					// and a missing end date falls back to the current time, all as DateTime
					// strings in the current culture.
					UserHolder.StartDate = string.IsNullOrEmpty(adsl[0].Datestart) ? DateTime.Now.AddDays(-1).ToString() : adsl[0].Datestart;
					UserHolder.RenewDate = string.IsNullOrEmpty(adsl[0].Daterenew) ? DateTime.Now.AddDays(-1).ToString() : adsl[0].Daterenew;
					UserHolder.HasGigBox = adsl[0].HasGigBox;
					UserHolder.DateEnd = string.IsNullOrEmpty(adsl[0].Dateend) ? DateTime.Now.ToString() : adsl[0].Dateend;

					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = true,
						HttpCode = e.HttpCode,
						Data = e.Data,
					});
				} catch (Exception) {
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
		}

		public double ConvertStringToDouble(string stringValue)
		{
			// NumberFormat.Parse with the en-US locale stops at the first character it cannot
			// parse and throws if the text starts with one.
			return Convert.ToDouble(NumberFormat.GetInstance(new Locale("en", "US")).Parse(stringValue));
		}

		public string ConvertDoubleToString(double doubleValue)
		{
			// Each call builds a new formatter, so no pattern state carries over between calls.
			var DecimalProto = (DecimalFormat)NumberFormat.GetInstance(Locale.Us);
			DecimalProto.ApplyLocalizedPattern("");
			return DecimalProto.Format(doubleValue);
		}
	}
}
