#pragma warning disable 1591

namespace WelraVan.Droid {
	
	
	/// <summary>Auto generated resource class</summary>
	public partial class Resource {
		
		public partial class Color {
			
			public const int bgColorPasswordDisabled = 2131034112;
			
			public const int greenlight = 2131034113;
			
			public const int red = 2131034114;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Dimension {
			
			public const int last_card_height = 2131165184;
			
			public const int progressbar_layout_size = 2131165185;
			
			public const int Slider_size = 2131165186;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public partial class Drawable {
			
			public const int custom_progress_spinner = 2130837504;
			
			public const int ic_public_wifi3 = 2130837505;
			
			public const int noAction = 2130837506;
			
			public const int progress = 2130837507;
			
			public const int progress_spinner = 2130837508;
			
			public const int ProgressBar = 2130837509;
			
			public const int search = 2130837510;
			
			public const int speed_1 = 2130837511;
			
			public const int speed_16 = 2130837512;
			
			public const int speed_2 = 2130837513;
			
			public const int speed_4 = 2130837514;
			
			public const int speed_8 = 2130837515;
			
			public const int speed_unknown = 2130837516;
			
			public const int spinner = 2130837517;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id {
			
			public const int about_btn = 2131230834;
			
			public const int action0 = 2131231070;
			
			public const int action_bar = 2131230810;
			
			public const int action_bar_activity_content = 2131230721;
			
			public const int action_bar_container = 2131230809;
			
			public const int action_bar_root = 2131230805;
			
			public const int action_bar_spinner = 2131230722;
			
			public const int action_bar_subtitle = 2131230779;
			
			public const int action_bar_title = 2131230778;
			
			public const int action_context_bar = 2131230811;
			
			public const int action_divider = 2131231074;
			
			public const int action_menu_divider = 2131230723;
			
			public const int action_menu_presenter = 2131230724;
			
			public const int action_mode_bar = 2131230807;
			
			public const int action_mode_bar_stub = 2131230806;
			
			public const int action_mode_close_button = 2131230780;
			
			public const int activity_chooser_view_content = 2131230781;
			
			public const int activity_main = 2131231059;
			
			public const int address = 2131230856;
			
			public const int address_label = 2131230855;
			
			public const int alertTitle = 2131230793;
			
			public const int always = 2131230750;
			
			public const int answer = 2131230879;
			
			public const int appbar = 2131230825;
			
			public const int approveGig = 2131231098;
			
			public const int axisLayout = 2131230904;
			
			public const int back = 2131230869;
			
			public const int bank_capture = 2131230877;
			
			public const int bank_card = 2131230875;
			
			public const int bank_logo = 2131230876;
			
			public const int bb_bottom_bar_background_overlay = 2131230891;
			
			public const int bb_bottom_bar_background_view = 2131230890;
			
			public const int bb_bottom_bar_icon = 2131230894;
			
			public const int bb_bottom_bar_item_container = 2131230892;
			
			public const int bb_bottom_bar_outer_container = 2131230888;
			
			public const int bb_bottom_bar_shadow = 2131230889;
			
			public const int bb_bottom_bar_title = 2131230895;
			
			public const int bb_tablet_right_border = 2131230893;
			
			public const int bb_user_content_container = 2131230887;
			
			public const int beginning = 2131230747;
			
			public const int bonusAndNewService_RecyclerView = 2131231099;
			
			public const int bottom = 2131230762;
			
			public const int bottomBar_buy = 2131231096;
			
			public const int bottomBar_home = 2131231093;
			
			public const int bottomBar_report = 2131231097;
			
			public const int bottomBar_speed_test = 2131231094;
			
			public const int bottomBar_support = 2131231095;
			
			public const int bottom_labels = 2131231089;
			
			public const int bottomImage = 2131231100;
			
			public const int btn_buy_gigbox = 2131231101;
			
			public const int buttonBuyCurrentService = 2131231102;
			
			public const int buttonBuyGig = 2131231103;
			
			public const int buttonBuyTraffic = 2131231104;
			
			public const int buttonBuyUnlimited = 2131231105;
			
			public const int buttonPanel = 2131230788;
			
			public const int button_add_response = 2131231044;
			
			public const int button_attachment = 2131231039;
			
			public const int button_login = 2131231049;
			
			public const int button_refresh = 2131231045;
			
			public const int button_send = 2131231040;
			
			public const int button_update = 2131231053;
			
			public const int buttons_layout = 2131230830;
			
			public const int buy_current_btn = 2131230838;
			
			public const int buy_current_sevice = 2131230952;
			
			public const int buy_description_textView = 2131230946;
			
			public const int buy_gig_btn = 2131230839;
			
			public const int buy_limit_textView = 2131230989;
			
			public const int buy_new_sevice = 2131230953;
			
			public const int buy_unlimited_btn = 2131230840;
			
			public const int can_renew = 2131230919;
			
			public const int cancel = 2131231029;
			
			public const int cancel_action = 2131231071;
			
			public const int CancleGig = 2131231106;
			
			public const int card_current = 2131231107;
			
			public const int card_gigbox = 2131231108;
			
			public const int cardView = 2131230845;
			
			public const int center = 2131230763;
			
			public const int center_horizontal = 2131230764;
			
			public const int center_vertical = 2131230765;
			
			public const int chartAreaLayout = 2131230898;
			
			public const int chartTitle = 2131230897;
			
			public const int check_line_btn = 2131230988;
			
			public const int check_line_title = 2131230982;
			
			public const int checkbox = 2131230802;
			
			public const int checkline_Layout = 2131230987;
			
			public const int checkLineBtn = 2131231109;
			
			public const int checkLineBtnText = 2131231110;
			
			public const int choose_gig_button = 2131230948;
			
			public const int chronometer = 2131231077;
			
			public const int clip_horizontal = 2131230771;
			
			public const int clip_vertical = 2131230772;
			
			public const int close = 2131230922;
			
			public const int club_btn = 2131230831;
			
			public const int code = 2131230984;
			
			public const int code_example = 2131230983;
			
			public const int code_text = 2131230944;
			
			public const int collapseActionView = 2131230751;
			
			public const int contact_btn = 2131231017;
			
			public const int contactBtn = 2131231111;
			
			public const int container = 2131230843;
			
			public const int container1 = 2131231069;
			
			public const int content = 2131231090;
			
			public const int contentPanel = 2131230794;
			
			public const int cost = 2131230883;
			
			public const int current_day_layout = 2131230964;
			
			public const int current_day_progress = 2131230966;
			
			public const int current_gigbox_name = 2131230969;
			
			public const int current_meg_progress = 2131230962;
			
			public const int current_plan_title = 2131231112;
			
			public const int current_progress_title = 2131230961;
			
			public const int current_remained_day_txt = 2131230965;
			
			public const int current_service_name = 2131230959;
			
			public const int custom = 2131230800;
			
			public const int customPanel = 2131230799;
			
			public const int dataMarkerLayout = 2131230902;
			
			public const int date = 2131230882;
			
			public const int decor_content_parent = 2131230808;
			
			public const int default_activity_button = 2131230784;
			
			public const int description_text = 2131231113;
			
			public const int design_bottom_sheet = 2131230924;
			
			public const int design_menu_item_action_area = 2131230931;
			
			public const int design_menu_item_action_area_stub = 2131230930;
			
			public const int design_menu_item_text = 2131230929;
			
			public const int design_navigation_view = 2131230928;
			
			public const int developed_link = 2131231023;
			
			public const int developedLink = 2131231114;
			
			public const int disableHome = 2131230734;
			
			public const int discount = 2131230935;
			
			public const int discount_label = 2131230932;
			
			public const int discount_title_txt = 2131230943;
			
			public const int donyaye_welravan = 2131231068;
			
			public const int download = 2131230871;
			
			public const int edit_query = 2131230812;
			
			public const int end = 2131230748;
			
			public const int end_date = 2131230917;
			
			public const int end_date_label = 2131230915;
			
			public const int end_padder = 2131231082;
			
			public const int end_service_des = 2131231015;
			
			public const int english = 2131230862;
			
			public const int enterAlways = 2131230755;
			
			public const int enterAlwaysCollapsed = 2131230756;
			
			public const int entry_button = 2131231063;
			
			public const int entry_text_view = 2131231065;
			
			public const int exit = 2131230851;
			
			public const int exitUntilCollapsed = 2131230757;
			
			public const int expand_activities_button = 2131230782;
			
			public const int expanded_menu = 2131230801;
			
			public const int Factor_OrderDateLabel = 2131231115;
			
			public const int Factor_OrderDateTxt = 2131231116;
			
			public const int Factor_OrderIdLabel = 2131231117;
			
			public const int Factor_OrderIdTxt = 2131231118;
			
			public const int fagBtn = 2131231119;
			
			public const int faq_btn = 2131231019;
			
			public const int farsi = 2131230861;
			
			public const int fill = 2131230773;
			
			public const int fill_horizontal = 2131230774;
			
			public const int fill_vertical = 2131230766;
			
			public const int first_cardView = 2131230958;
			
			public const int @fixed = 2131230776;
			
			public const int forgot_password_button = 2131231062;
			
			public const int gig = 2131230913;
			
			public const int gig_factor_btn = 2131231002;
			
			public const int gig_megabyte_txt = 2131230973;
			
			public const int gig_remained_day_txt = 2131230977;
			
			public const int gigbox_day_layout = 2131230974;
			
			public const int gigbox_day_progress = 2131230976;
			
			public const int gigbox_layout = 2131230968;
			
			public const int gigbox_layout_day = 2131231120;
			
			public const int gigbox_layout_meg = 2131231121;
			
			public const int gigbox_mepbar_title_day = 2131231122;
			
			public const int gigbox_name = 2131231123;
			
			public const int gigbox_progress = 2131230972;
			
			public const int gigbox_progress_day_title = 2131230975;
			
			public const int gigbox_progress_layout = 2131230970;
			
			public const int gigbox_progress_title = 2131230971;
			
			public const int gridLineLayout = 2131230899;
			
			public const int gridLinesLayout = 2131231091;
			
			public const int guest_button = 2131231066;
			
			public const int guide_btn = 2131230835;
			
			public const int hello_user = 2131230957;
			
			public const int home = 2131230725;
			
			public const int homeAsUp = 2131230735;
			
			public const int HomeGuest_bonusAndNewService = 2131231124;
			
			public const int HomeGuest_Button_SeeServices = 2131231125;
			
			public const int HomeGuest_Button_SignUpReq = 2131231126;
			
			public const int HomeGuest_CheckLine_adslNumber_EditText = 2131231127;
			
			public const int HomeGuest_CheckLine_cityCode_EditText = 2131231128;
			
			public const int HomeGuest_CheckLine_example1_TextView = 2131231129;
			
			public const int HomeGuest_CheckLine_example2_TextView = 2131231130;
			
			public const int HomeGuest_CheckLine_TitleTextView = 2131231131;
			
			public const int HomeGuest_Status_TextView = 2131231132;
			
			public const int HomeGuest_TopLayer = 2131231133;
			
			public const int HomeGuest_UserName_TextView = 2131231134;
			
			public const int icon = 2131230786;
			
			public const int iconView = 2131230909;
			
			public const int ifRoom = 2131230752;
			
			public const int image = 2131230783;
			
			public const int imageView = 2131230828;
			
			public const int image_view = 2131230911;
			
			public const int imageview = 2131231007;
			
			public const int imageView2 = 2131231135;
			
			public const int imageViewSearch = 2131231136;
			
			public const int imageViewServiceLogo = 2131231137;
			
			public const int imageViewTop = 2131231138;
			
			public const int img_BankLogo = 2131231139;
			
			public const int img_wifi_logo = 2131231140;
			
			public const int info = 2131231081;
			
			public const int info_btn = 2131230997;
			
			public const int input_email = 2131231035;
			
			public const int input_message = 2131231037;
			
			public const int input_name = 2131231034;
			
			public const int input_password = 2131231048;
			
			public const int input_subject = 2131231036;
			
			public const int instagram = 2131231021;
			
			public const int instagramBtn = 2131231141;
			
			public const int item_touch_helper_previous_elevation = 2131230720;
			
			public const int label = 2131230910;
			
			public const int label_author = 2131231055;
			
			public const int label_date = 2131231056;
			
			public const int label_dateend = 2131231142;
			
			public const int label_discount = 2131231143;
			
			public const int label_etesaldate = 2131231144;
			
			public const int label_last_updated = 2131231042;
			
			public const int label_message = 2131231031;
			
			public const int label_monthlyprice = 2131231145;
			
			public const int label_price = 2131231146;
			
			public const int label_tax = 2131231147;
			
			public const int label_text = 2131231057;
			
			public const int label_title = 2131231051;
			
			public const int label_version = 2131231052;
			
			public const int last_card = 2131231148;
			
			public const int layout_title = 2131231149;
			
			public const int left = 2131230767;
			
			public const int legendHeader = 2131230906;
			
			public const int legendItemsLayout = 2131230908;
			
			public const int legendScrollView = 2131230907;
			
			public const int legendViewGroup = 2131230905;
			
			public const int line1 = 2131231075;
			
			public const int line3 = 2131231079;
			
			public const int linear = 2131230827;
			
			public const int linear_next = 2131231150;
			
			public const int linear_previous = 2131231151;
			
			public const int linearLayout = 2131230842;
			
			public const int linearLayoutNext = 2131231152;
			
			public const int linearLayoutPrev = 2131231153;
			
			public const int listMode = 2131230731;
			
			public const int list_attachments = 2131231058;
			
			public const int list_feedback_messages = 2131231046;
			
			public const int list_item = 2131230785;
			
			public const int list_type = 2131230849;
			
			public const int logo = 2131230885;
			
			public const int lv = 2131230942;
			
			public const int main_content = 2131231067;
			
			public const int main_faceLayout = 2131231154;
			
			public const int mainlayout_day = 2131231155;
			
			public const int mainlayout_meg = 2131231156;
			
			public const int media_actions = 2131231073;
			
			public const int mepbar_title_day = 2131231157;
			
			public const int mepbar_title_gigbox = 2131231158;
			
			public const int mepbar_title_meg = 2131231159;
			
			public const int message = 2131230865;
			
			public const int middle = 2131230749;
			
			public const int mini = 2131230775;
			
			public const int mobile = 2131230858;
			
			public const int mobile_label = 2131230857;
			
			public const int month = 2131230912;
			
			public const int month_btn = 2131231000;
			
			public const int monthly_price = 2131230937;
			
			public const int monthly_price_label = 2131230934;
			
			public const int multiply = 2131230742;
			
			public const int name = 2131230852;
			
			public const int navigation_header_container = 2131230927;
			
			public const int never = 2131230753;
			
			public const int next_Layout = 2131230940;
			
			public const int next_text = 2131230941;
			
			public const int no_invoice = 2131230991;
			
			public const int no_service_text = 2131231004;
			
			public const int none = 2131230736;
			
			public const int normal = 2131230732;
			
			public const int NormalTraffic_BuyTitle_TextView = 2131231160;
			
			public const int NormalTraffic_ChooseGigBtn = 2131231161;
			
			public const int NormalTraffic_limitDays_TextView = 2131231162;
			
			public const int NormalTraffic_Next = 2131231163;
			
			public const int NormalTraffic_NextTitle = 2131231164;
			
			public const int NormalTraffic_Previous = 2131231165;
			
			public const int NormalTraffic_PreviousTitle = 2131231166;
			
			public const int NormalTraffic_remainedDays_TextView = 2131231167;
			
			public const int NormalTraffic_SelectGigTxt = 2131231168;
			
			public const int numberPicker = 2131231028;
			
			public const int numberPicker1 = 2131231169;
			
			public const int ok = 2131231030;
			
			public const int order_Id = 2131230994;
			
			public const int order_Id_label = 2131230992;
			
			public const int os_bgimage_notif_bgimage = 2131231084;
			
			public const int os_bgimage_notif_bgimage_align_layout = 2131231083;
			
			public const int os_bgimage_notif_bgimage_right_aligned = 2131231085;
			
			public const int os_bgimage_notif_body = 2131231087;
			
			public const int os_bgimage_notif_title = 2131231086;
			
			public const int PaidFactor_NoInvoice = 2131231170;
			
			public const int paidinvoice_btn = 2131230848;
			
			public const int parallax = 2131230760;
			
			public const int parentPanel = 2131230790;
			
			public const int password_edit_text = 2131231061;
			
			public const int pay_text = 2131230996;
			
			public const int payment_recyclerView = 2131231171;
			
			public const int PaymentFragment_PayDescTxt = 2131231172;
			
			public const int phone = 2131230854;
			
			public const int phone_example = 2131230985;
			
			public const int phone_label = 2131230853;
			
			public const int phone_number = 2131230986;
			
			public const int pickerSelect_txt = 2131231027;
			
			public const int pickertitle_txt = 2131231026;
			
			public const int pin = 2131230761;
			
			public const int pinch = 2131230873;
			
			public const int postal = 2131230860;
			
			public const int postal_label = 2131230859;
			
			public const int previouse_Layout = 2131230938;
			
			public const int previouse_text = 2131230939;
			
			public const int price = 2131230920;
			
			public const int price_discount = 2131231173;
			
			public const int price_label = 2131230921;
			
			public const int price_monthly = 2131231174;
			
			public const int price_tax = 2131231175;
			
			public const int progress_day = 2131231176;
			
			public const int progress_day_gigbox = 2131231177;
			
			public const int progress_gigbox = 2131231178;
			
			public const int progress_meg = 2131231179;
			
			public const int progressBarLayout = 2131230960;
			
			public const int progress_circular = 2131230726;
			
			public const int progress_horizontal = 2131230727;
			
			public const int province = 2131230886;
			
			public const int public_title_txt = 2131230844;
			
			public const int publicwifi_parentlayout = 2131231180;
			
			public const int question = 2131230878;
			
			public const int radio = 2131230804;
			
			public const int radio_end_service = 2131231014;
			
			public const int radio_group = 2131231011;
			
			public const int radio_today = 2131231012;
			
			public const int radioBtnGigbox = 2131231181;
			
			public const int radioBtnNormal = 2131231182;
			
			public const int recyclerView = 2131230846;
			
			public const int recyclerview = 2131230949;
			
			public const int recyclerview_slider = 2131231183;
			
			public const int recyclerViewUnpaid = 2131231184;
			
			public const int register_date = 2131230995;
			
			public const int register_date_label = 2131230993;
			
			public const int RelativeLayoutCard = 2131231185;
			
			public const int remained_day = 2131231025;
			
			public const int remained_day_textView = 2131230947;
			
			public const int remained_day_txt = 2131230967;
			
			public const int remained_megabyte_txt = 2131230963;
			
			public const int right = 2131230768;
			
			public const int rootLayout = 2131230896;
			
			public const int rules_btn = 2131230833;
			
			public const int screen = 2131230743;
			
			public const int scroll = 2131230758;
			
			public const int scrollIndicatorDown = 2131230798;
			
			public const int scrollIndicatorUp = 2131230795;
			
			public const int scrollView = 2131230796;
			
			public const int scrollable = 2131230777;
			
			public const int scrollview = 2131230951;
			
			public const int search_badge = 2131230814;
			
			public const int search_bar = 2131230813;
			
			public const int search_button = 2131230815;
			
			public const int search_close_btn = 2131230820;
			
			public const int search_edit_frame = 2131230816;
			
			public const int search_go_btn = 2131230822;
			
			public const int search_mag_icon = 2131230817;
			
			public const int search_plate = 2131230818;
			
			public const int search_src_text = 2131230819;
			
			public const int search_voice_btn = 2131230823;
			
			public const int seekbar = 2131231003;
			
			public const int select_dialog_listview = 2131230824;
			
			public const int select_gig_textView = 2131230990;
			
			public const int send_code = 2131231186;
			
			public const int send_Layout = 2131230866;
			
			public const int send_code_btn = 2131230945;
			
			public const int send_message_btn = 2131231018;
			
			public const int send_text = 2131230867;
			
			public const int sendMessageBtn = 2131231187;
			
			public const int seriesLayout = 2131230901;
			
			public const int service_cost_txt = 2131230881;
			
			public const int service_dateconnect = 2131231188;
			
			public const int service_dateend = 2131231189;
			
			public const int service_factor_btn = 2131231001;
			
			public const int service_gig = 2131231190;
			
			public const int service_label = 2131231010;
			
			public const int service_list = 2131230980;
			
			public const int service_month = 2131231191;
			
			public const int service_name = 2131230884;
			
			public const int service_speed = 2131231192;
			
			public const int service_title = 2131231193;
			
			public const int service_title_txt = 2131230880;
			
			public const int seven_days_btn = 2131230999;
			
			public const int sfchart = 2131230868;
			
			public const int sho_text_view = 2131231064;
			
			public const int shortcut = 2131230803;
			
			public const int showCustom = 2131230737;
			
			public const int showHome = 2131230738;
			
			public const int showTitle = 2131230739;
			
			public const int signup = 2131230979;
			
			public const int slider_cardView = 2131230981;
			
			public const int snackbar_action = 2131230926;
			
			public const int snackbar_text = 2131230925;
			
			public const int snap = 2131230759;
			
			public const int spacer = 2131230789;
			
			public const int speed = 2131230914;
			
			public const int split_action_bar = 2131230728;
			
			public const int src_atop = 2131230744;
			
			public const int src_in = 2131230745;
			
			public const int src_over = 2131230746;
			
			public const int start = 2131230769;
			
			public const int start_date = 2131230918;
			
			public const int start_date_label = 2131230916;
			
			public const int status = 2131230956;
			
			public const int status_bar_latest_event_content = 2131231072;
			
			public const int stripLinesLayout = 2131230900;
			
			public const int submit_area = 2131230821;
			
			public const int support_title_txt = 2131231016;
			
			public const int supportLayout = 2131231194;
			
			public const int supportTitle = 2131231195;
			
			public const int supportTopImage = 2131231196;
			
			public const int swep = 2131231197;
			
			public const int swipeRefreshLayout = 2131230950;
			
			public const int tabMode = 2131230733;
			
			public const int tap = 2131230874;
			
			public const int tax = 2131230936;
			
			public const int tax_label = 2131230933;
			
			public const int technicalIndicatorLayout = 2131230903;
			
			public const int telegram = 2131231022;
			
			public const int telegramBtn = 2131231198;
			
			public const int text = 2131231080;
			
			public const int text2 = 2131231078;
			
			public const int textSpacerNoButtons = 2131230797;
			
			public const int text_headline = 2131231047;
			
			public const int textTitle = 2131231199;
			
			public const int textViewDiscount = 2131231200;
			
			public const int textViewDiscountLabel = 2131231201;
			
			public const int textViewGigboxDescription = 2131231202;
			
			public const int textViewMonthlyPrice = 2131231203;
			
			public const int textViewMonthlyPriceLabel = 2131231204;
			
			public const int textViewNext = 2131231205;
			
			public const int textViewNoInvoice = 2131231206;
			
			public const int textViewNormalDescription = 2131231207;
			
			public const int textViewPrev = 2131231208;
			
			public const int textViewPrice = 2131231209;
			
			public const int textViewRemainedDay = 2131231210;
			
			public const int textViewServiceName = 2131231211;
			
			public const int textViewServiceNameLabel = 2131231212;
			
			public const int textViewTax = 2131231213;
			
			public const int textViewTaxLabel = 2131231214;
			
			public const int textViewTitle = 2131231215;
			
			public const int textViewTodayLabel = 2131231216;
			
			public const int three_days_btn = 2131230998;
			
			public const int thumbLayout = 2131231092;
			
			public const int time = 2131231076;
			
			public const int tirth_cardView = 2131230978;
			
			public const int title = 2131230787;
			
			public const int title_message = 2131230864;
			
			public const int title_template = 2131230792;
			
			public const int title_txt = 2131230837;
			
			public const int today_date = 2131231008;
			
			public const int today_des = 2131231013;
			
			public const int today_label = 2131231009;
			
			public const int toolbar = 2131230826;
			
			public const int top = 2131230770;
			
			public const int topLayer = 2131230954;
			
			public const int topPanel = 2131230791;
			
			public const int top_image = 2131230836;
			
			public const int top_labels = 2131231088;
			
			public const int top_layout = 2131231006;
			
			public const int total = 2131230872;
			
			public const int touch_outside = 2131230923;
			
			public const int traffic_btn = 2131230841;
			
			public const int TtileGig = 2131231217;
			
			public const int txt_address = 2131231218;
			
			public const int txt_BankName = 2131231219;
			
			public const int txt_item_cost = 2131231220;
			
			public const int txt_item_date = 2131231221;
			
			public const int txt_item_serviceName = 2131231222;
			
			public const int txt_next = 2131231223;
			
			public const int txt_povineAndCity = 2131231224;
			
			public const int txt_previous = 2131231225;
			
			public const int txt_pwifi_title = 2131231226;
			
			public const int txt_remained_day = 2131231227;
			
			public const int txt_remained_day_gigbox = 2131231228;
			
			public const int txt_remained_gigbox = 2131231229;
			
			public const int txt_remained_mb = 2131231230;
			
			public const int txt_status = 2131231231;
			
			public const int txt_username = 2131231232;
			
			public const int unpaidinvoice_btn = 2131230847;
			
			public const int up = 2131230729;
			
			public const int upload = 2131230870;
			
			public const int useLogo = 2131230740;
			
			public const int user = 2131230955;
			
			public const int username_edit_text = 2131231060;
			
			public const int version = 2131231024;
			
			public const int versionTxtView = 2131231233;
			
			public const int view_header = 2131231050;
			
			public const int view_offset_helper = 2131230730;
			
			public const int viewpager = 2131230850;
			
			public const int web = 2131231020;
			
			public const int webBtn = 2131231234;
			
			public const int webView = 2131230863;
			
			public const int web_update_details = 2131231054;
			
			public const int webview = 2131231005;
			
			public const int wifi_btn = 2131230832;
			
			public const int withText = 2131230754;
			
			public const int world_title_txt = 2131230829;
			
			public const int wrap_content = 2131230741;
			
			public const int wrapper_attachments = 2131231038;
			
			public const int wrapper_feedback = 2131231033;
			
			public const int wrapper_feedback_scroll = 2131231032;
			
			public const int wrapper_messages = 2131231041;
			
			public const int wrapper_messages_buttons = 2131231043;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Integer {
			
			public const int abc_config_activityDefaultDur = 2131558401;
			
			public const int abc_config_activityShortDur = 2131558402;
			
			public const int abc_max_action_buttons = 2131558400;
			
			public const int bottom_sheet_slide_duration = 2131558406;
			
			public const int cancel_button_image_alpha = 2131558403;
			
			public const int design_snackbar_text_max_lines = 2131558405;
			
			public const int status_bar_notification_info_maxnum = 2131558404;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}

		
		public partial class Layout {
			
			public const int abc_action_bar_title_item = 2130968576;
			
			public const int abc_action_bar_up_container = 2130968577;
			
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			public const int abc_action_menu_item_layout = 2130968579;
			
			public const int abc_action_menu_layout = 2130968580;
			
			public const int abc_action_mode_bar = 2130968581;
			
			public const int abc_action_mode_close_item_material = 2130968582;
			
			public const int abc_activity_chooser_view = 2130968583;
			
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			public const int abc_alert_dialog_material = 2130968586;
			
			public const int abc_dialog_title_material = 2130968587;
			
			public const int abc_expanded_menu_layout = 2130968588;
			
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			public const int abc_list_menu_item_icon = 2130968590;
			
			public const int abc_list_menu_item_layout = 2130968591;
			
			public const int abc_list_menu_item_radio = 2130968592;
			
			public const int abc_popup_menu_item_layout = 2130968593;
			
			public const int abc_screen_content_include = 2130968594;
			
			public const int abc_screen_simple = 2130968595;
			
			public const int abc_screen_simple_overlay_action_mode = 2130968596;
			
			public const int abc_screen_toolbar = 2130968597;
			
			public const int abc_search_dropdown_item_icons_2line = 2130968598;
			
			public const int abc_search_view = 2130968599;
			
			public const int abc_select_dialog_material = 2130968600;
			
			public const int activity_trafficprefactor = 2130968678;
			
			public const int activity_traffictype = 2130968679;
			
			public const int activity_unpaidfactors = 2130968680;
			
			public const int activity_welravan_world = 2130968601;
			
			public const int activity_buy_and_renew = 2130968602;
			
			public const int activity_buy_gigbase = 2130968603;
			
			public const int activity_faq = 2130968604;
			
			public const int activity_invoice_list = 2130968605;
			
			public const int activity_profile = 2130968606;
			
			public const int activity_public_wifi = 2130968607;
			
			public const int activity_rules = 2130968608;
			
			public const int activity_send_message = 2130968609;
			
			public const int activity_usage_report = 2130968610;
			
			public const int adapter_bank_list = 2130968611;
			
			public const int adapter_faq = 2130968612;
			
			public const int adapter_gig_base = 2130968613;
			
			public const int adapter_invoice_list = 2130968614;
			
			public const int adapter_public_wifi = 2130968615;
			
			public const int adapter_slider = 2130968616;
			
			public const int bb_bottom_bar_item_container = 2130968617;
			
			public const int bb_bottom_bar_item_container_tablet = 2130968618;
			
			public const int bb_bottom_bar_item_fixed = 2130968619;
			
			public const int bb_bottom_bar_item_fixed_tablet = 2130968620;
			
			public const int bb_bottom_bar_item_shifting = 2130968621;
			
			public const int billingDataItemView = 2130968681;
			
			public const int BuyFragment = 2130968682;
			
			public const int chart_layout = 2130968622;
			
			public const int chart_legend = 2130968623;
			
			public const int chart_legend_item = 2130968624;
			
			public const int current_service_info = 2130968625;
			
			public const int design_bottom_sheet_dialog = 2130968626;
			
			public const int design_layout_snackbar = 2130968627;
			
			public const int design_layout_snackbar_include = 2130968628;
			
			public const int design_layout_tab_icon = 2130968629;
			
			public const int design_layout_tab_text = 2130968630;
			
			public const int design_menu_item_action_area = 2130968631;
			
			public const int design_navigation_item = 2130968632;
			
			public const int design_navigation_item_header = 2130968633;
			
			public const int design_navigation_item_separator = 2130968634;
			
			public const int design_navigation_item_subheader = 2130968635;
			
			public const int design_navigation_menu = 2130968636;
			
			public const int design_navigation_menu_item = 2130968637;
			
			public const int fragment_buy_factor = 2130968638;
			
			public const int fragment_dialog = 2130968639;
			
			public const int fragment_discount = 2130968640;
			
			public const int fragment_gig_box = 2130968641;
			
			public const int fragment_gigboxes = 2130968683;
			
			public const int fragment_home = 2130968642;
			
			public const int fragment_home_guest = 2130968643;
			
			public const int fragment_normal_traffic = 2130968644;
			
			public const int fragment_paid_factor = 2130968645;
			
			public const int fragment_payment = 2130968646;
			
			public const int fragment_report = 2130968647;
			
			public const int fragment_select_speed = 2130968648;
			
			public const int fragment_serviceinformation = 2130968684;
			
			public const int fragment_speed_test = 2130968649;
			
			public const int fragment_start_day = 2130968650;
			
			public const int fragment_support = 2130968651;
			
			public const int fragment_traffic_factor = 2130968652;
			
			public const int fragment_unpaid_factor = 2130968653;
			
			public const int gig_picker_dialog = 2130968654;
			
			public const int hockeyapp_activity_expiry_info = 2130968655;
			
			public const int hockeyapp_activity_feedback = 2130968656;
			
			public const int hockeyapp_activity_login = 2130968657;
			
			public const int hockeyapp_activity_update = 2130968658;
			
			public const int hockeyapp_fragment_update = 2130968659;
			
			public const int hockeyapp_view_feedback_message = 2130968660;
			
			public const int Home_fragment = 2130968685;
			
			public const int HomePageGuest = 2130968686;
			
			public const int login_activity = 2130968661;
			
			public const int Main = 2130968662;
			
			public const int NormalTrafficLayout = 2130968687;
			
			public const int notification_media_action = 2130968663;
			
			public const int notification_media_cancel_action = 2130968664;
			
			public const int notification_template_big_media = 2130968665;
			
			public const int notification_template_big_media_narrow = 2130968666;
			
			public const int notification_template_lines = 2130968667;
			
			public const int notification_template_media = 2130968668;
			
			public const int notification_template_part_chronometer = 2130968669;
			
			public const int notification_template_part_time = 2130968670;
			
			public const int NumberPicker = 2130968688;
			
			public const int onesignal_bgimage_notif_layout = 2130968671;
			
			public const int PaidFactorsFragment = 2130968689;
			
			public const int PaymentFragment = 2130968690;
			
			public const int paymentItemView = 2130968691;
			
			public const int publicWifiitemview = 2130968692;
			
			public const int range_navigator_layout = 2130968672;
			
			public const int select_dialog_item_material = 2130968673;
			
			public const int select_dialog_multichoice_material = 2130968674;
			
			public const int select_dialog_singlechoice_material = 2130968675;
			
			public const int servicelist = 2130968676;
			
			public const int support_simple_spinner_dropdown_item = 2130968677;

			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu {
			
			public const int guest_bottom_bar = 2131623936;
			
			public const int main_bottom_bar_menu = 2131623937;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Mipmap {
			
			public const int ic_launcher = 2130903040;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public partial class Raw {
			
			public const int consumer_onesignal_keep = 2131099648;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public partial class Style {
			
			public const int Custom_Progress_Dialog = 2131361792;
			
			public const int Progress_Theme = 2131361793;
			
			public const int ProgressLoading = 2131361794;
			
			public const int StyledDialog = 2131361795;
			
			public const int WrapContent_Dialog = 2131361796;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}

#pragma warning restore 1591
