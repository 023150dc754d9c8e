/*
 * Groups named choices as enums nested in one class, covering calculation, payment, invoice,
 * report range, day, service, traffic, device, service category and chart kinds.
 */
namespace SharedProject.Classes
{
    public  class Enums
    {
        public Enums()
        {
        }

		/// <summary>
		/// Members are numbered from zero in declaration order, so inserting or reordering members
		/// changes any integer values already stored.
		/// </summary>
		public enum CalcType
		{
			NormalGIG,
			GIGBOX,
			ChangeService
		}

		public enum PaymentType
	    {
		    UnPaid,
		    Paid
	    }

	    public enum FactorType
	    {
		    ChangeService,
			BuyGIG,
		    BuyIP
	    }

		public enum ReportDays
	    {
		    Last3Days,
		    Last7Days,
		    LastMonth,
		    Last3Month,
		    Last6Month
	    }

	    public enum DayType
	    {
		    end,
		    today,
		    none
	    }

	    public enum ServiceType
	    {
		    Unlimited,
		    Limited
	    }

	    public enum TrafficType
	    {
		    Normal,
		    GigBox
	    }

		public enum DeviceType
		{
			ios,
			android
		}


		public enum ServiceCategory
		{
			gig_base,
			Unlimited,
			Interanet,
			listgigbox,
			All
		}


		public enum ChartModel
		{
			Total,
			UpDown
		}


	}
}
