/*
 * Requests the usage log for a chosen period and delivers it as Report_Model rows through
 * DataCallBack. Call maps the ReportDays value to a start date and fills the report URL template
 * with UserHolder.UserName, UserHolder.PAP, that start date and today. It then posts the URL
 * through WebService. Reply handling matches API_Report3Days: only Content.USER.UsageLog on HTTP
 * 200 is parsed, and every failure gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedProject.Classes;

namespace SharedProject
{
	public class API_ReportUsage
	{
		/// <summary>
		/// Set once at construction; every Call reuses it with a freshly computed end date of
		/// today.
		/// </summary>
		private readonly Enums.ReportDays days;
		public API_ReportUsage(Enums.ReportDays Days)
		{
			days = Days;
		}

		public class DataRecievdEventArgs : EventArgs
		{
			public bool Status { get; set; }
			public HttpStatusCode HttpCode { get; set; }
			public List<Report_Model> Data { get; set; }
		}

		public event EventHandler<DataRecievdEventArgs> DataCallBack;

		public async Task<bool> Call()
		{
			var duration = string.Empty;
			// Start dates are relative to the local clock. AddMonths keeps the day of the month
			// when that day exists and otherwise clamps to the month's last day; for example, day
			// 31 minus one month into a 30-day month gives day 30.
			switch (days) {
				case Enums.ReportDays.Last3Days:
					duration = string.Format(Welravan_API.ExactReport,
						UserHolder.UserName,
						UserHolder.PAP,
						DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd"),
						DateTime.Now.ToString("yyyy-MM-dd"));
					break;
				case Enums.ReportDays.Last7Days:
					duration = string.Format(Welravan_API.ExactReport,
						UserHolder.UserName,
						UserHolder.PAP,
						DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"),
						DateTime.Now.ToString("yyyy-MM-dd"));
					break;
				case Enums.ReportDays.LastMonth:
					duration = string.Format(Welravan_API.ExactReport,
						UserHolder.UserName,
						UserHolder.PAP,
						DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"),
						DateTime.Now.ToString("yyyy-MM-dd"));
					break;
				case Enums.ReportDays.Last3Month:
					duration = string.Format(Welravan_API.ExactReport,
						UserHolder.UserName,
						UserHolder.PAP,
						DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd"),
						DateTime.Now.ToString("yyyy-MM-dd"));
					break;
				case Enums.ReportDays.Last6Month:
					duration = string.Format(Welravan_API.ExactReport,
						UserHolder.UserName,
						UserHolder.PAP,
						DateTime.Now.AddMonths(-6).ToString("yyyy-MM-dd"),
						DateTime.Now.ToString("yyyy-MM-dd"));
					break;
				// Any other ReportDays value falls back to a three-day span that uses the
				// Report3Days template instead of ExactReport.
				default:
					duration = string.Format(Welravan_API.Report3Days,
					UserHolder.UserName,
					UserHolder.PAP,
					DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd"),
					DateTime.Now.ToString("yyyy-MM-dd")
					);
					break;
			}

			var nameValue = new NameValueCollection {
				{ Requests_API.Token, UserHolder.AccessToken },
				{ Requests_API.Url, duration },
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
						.SelectToken("Content.USER.UsageLog").ToString();

					// An empty UsageLog array still yields Status true with an empty list.
					var report = JsonConvert.DeserializeObject<List<Report_Model>>(data);

					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = true,
						HttpCode = e.HttpCode,
						Data = report
					});
				} catch (Exception) {
					handler?.Invoke(this, new DataRecievdEventArgs {
						Status = false,
						HttpCode = e.HttpCode,
						Data = new List<Report_Model>()
					});
				}
			}
			else {
				handler?.Invoke(this, new DataRecievdEventArgs {
					Status = false,
					HttpCode = e.HttpCode,
					Data = new List<Report_Model>()
				});
			}
		}
	}
}
