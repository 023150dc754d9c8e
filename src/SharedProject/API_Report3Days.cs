/*
 * Requests the usage log for the last three days and delivers it as a list of Report_Model through
 * DataCallBack. The URL is built from UserHolder.UserName and UserHolder.PAP plus the date three
 * days back and today, both as yyyy-MM-dd from the local clock. The default branch of
 * API_ReportUsage builds the same request.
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
	public class API_Report3Days
	{
		public API_Report3Days()
		{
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
			// Both dates come from DateTime.Now; for example, on day 13 of a month the range runs
			// from day 10 to day 13.
			var nameValue = new NameValueCollection {
				{ Requests_API.Token, UserHolder.AccessToken },
				{ Requests_API.Url, string.Format(Welravan_API.Report3Days, UserHolder.UserName, UserHolder.PAP, DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd")) }, 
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
					// A bad body or a missing usage log is reported as Status false.
					string data = JToken.Parse(e.Data)
						.SelectToken("Content.USER.UsageLog").ToString();

					var report = JsonConvert.DeserializeObject<List<Report_Model>>(data);

					// Only Content.USER.UsageLog is read, and the rest of the reply is dropped.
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
