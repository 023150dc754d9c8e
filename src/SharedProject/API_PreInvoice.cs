/*
 * Asks the server to price a purchase for the current user and reports the returned price, total
 * cost, volume, discount, service name and days of use through DataCallBack. The two constructors
 * fill the same six fields. One prices a chosen service, duration and day type. The other prices a
 * gig amount and uses fixed service, duration and day-type values. Call formats those fields with
 * UserHolder.UserId into the pre-invoice URL and posts it through WebService.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedProject.Classes;

namespace SharedProject
{
	public class API_PreInvoice
	{
		private readonly string gigAmount;
		private readonly Enums.CalcType calcType;
		private readonly string serviceId;
		private readonly string serviceDuration;
		private readonly Enums.DayType dayType;
		private readonly string pinCode;

		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public string Data { get; set; }
			public string Price { get; set; }
			public string TotalCost { get; set; }
			public string ServiceName { get; set; }
			public string Volume { get; set; }
			public string Discount { get; set; }
			public string DayForUsed { get; set; }
		}

		public API_PreInvoice(Enums.CalcType CalcType, string ServiceId, string ServiceDuration, Enums.DayType DayType, string PinCode)
		{
			// A null or empty pin is sent as "0", so its URL slot is never blank.
			pinCode = string.IsNullOrEmpty(PinCode) ? "0" : PinCode;
			dayType = DayType;
			serviceDuration = ServiceDuration;
			serviceId = ServiceId;
			calcType = CalcType;
			gigAmount = "0";
		}

		/// <summary>
		/// Gig purchase form: only the gig amount, calculation type and pin vary, and the other
		/// three URL slots are fixed.
		/// </summary>
		public API_PreInvoice(string GigAmount, Enums.CalcType CalcType, string PinCode)
		{
			calcType = CalcType;
			gigAmount = GigAmount;
			pinCode = string.IsNullOrEmpty(PinCode) ? "0" : PinCode;
			dayType = Enums.DayType.none;
			serviceDuration = "0";
			serviceId = "1gig_base_price";
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public async Task<bool> Call()
		{
			// The enum values are interpolated, so the URL carries the member name; for example,
			// DayType.none becomes "none".
			var nameValue = new NameValueCollection {
				{ Requests_API.Token, UserHolder.AccessToken },
				{
					Requests_API.Url, string.Format(Welravan_API.PreInvoice, UserHolder.UserId,
					gigAmount,
					$"{calcType}",
					serviceId,
					serviceDuration,
					$"{dayType}",
					pinCode)
				}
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

					// Exactly one row counts as a quote; zero rows or several rows give Status
					// false with the raw body in Data.
					if (count == "1") {
						var info = JToken.Parse(e.Data)
							.SelectToken("Content.Rows").ToString();
						List<PreInvoice_Model> Model =
							JsonConvert.DeserializeObject<List<PreInvoice_Model>>(info);
						// The fields are copied as strings straight from the first row, with no
						// conversion.
						var volume = Model[0].Volume;
						var price = Model[0].Price;
						var totalCost = Model[0].Totalcost;
						var discount = Model[0].Discount;
						var serviceName = Model[0].Service;
						var dayForUsed = Model[0].Dayforused;

						handler?.Invoke(this, new DataRecievdEventArgs {
							Status = true,
							HttpCode = e.HttpCode,
							Data = e.Data,
							Volume = volume,
							Price = price,
							TotalCost = totalCost,
							Discount = discount,
							ServiceName = serviceName,
							DayForUsed = dayForUsed
						});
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
			else {
				handler?.Invoke(this, new DataRecievdEventArgs {
					Status = false,
					HttpCode = e.HttpCode,
					Data = e.Data
				});
			}
		}
	}
}
