#pragma warning disable 1591

namespace WelraVan.Droid {
	
	
	public partial class Resource {
		
		public class String {
			
			// aapt resource value: 0x7f0b010b
			public const int account_month = 2131427595;
			
			// aapt resource value: 0x7f0b010c
			public const int account_remaindays = 2131427596;
			
			// aapt resource value: 0x7f0b010d
			public const int ActivityTitleInvoicelistGig = 2131427597;
			
			// aapt resource value: 0x7f0b010e
			public const int ActivityTitleInvoicelistService = 2131427598;
			
			// aapt resource value: 0x7f0b010f
			public const int ActivityTitleServiceNew = 2131427599;
			
			// aapt resource value: 0x7f0b0110
			public const int ActivityTitleServiceNewGig = 2131427600;
			
			// aapt resource value: 0x7f0b0111
			public const int ActivityTitleServiceRenew = 2131427601;
			
			// aapt resource value: 0x7f0b0112
			public const int AlertButtonListOfUnpaidInvoices = 2131427602;
			
			// aapt resource value: 0x7f0b0113
			public const int AlertMesagechackFactorError = 2131427603;
			
			// aapt resource value: 0x7f0b0114
			public const int AlertMessageUnpaidFactor = 2131427604;
			
			// aapt resource value: 0x7f0b006e
			public const int ApplicationName = 2131427438;
			
			// aapt resource value: 0x7f0b0115
			public const int common_day = 2131427605;
			
			// aapt resource value: 0x7f0b0116
			public const int common_Gig = 2131427606;
			
			// aapt resource value: 0x7f0b0117
			public const int common_logicError = 2131427607;
			
			// aapt resource value: 0x7f0b0118
			public const int common_networkError = 2131427608;
			
			// aapt resource value: 0x7f0b0119
			public const int common_sorry_Error = 2131427609;
			
			// aapt resource value: 0x7f0b011a
			public const int confirmpincode_invalid = 2131427610;
			
			// aapt resource value: 0x7f0b011b
			public const int confirmpincode_valid = 2131427611;
			
			// aapt resource value: 0x7f0b011c
			public const int confirmpincode_validdate = 2131427612;
			
			// aapt resource value: 0x7f0b011d
			public const int Dialog_receipt_buyDesc = 2131427613;
			
			// aapt resource value: 0x7f0b011e
			public const int general_for = 2131427614;
			
			// aapt resource value: 0x7f0b011f
			public const int general_forextra_title = 2131427615;
			
			// aapt resource value: 0x7f0b0120
			public const int general_forextra_toast = 2131427616;
			
			// aapt resource value: 0x7f0b0121
			public const int general_mgpsoffer = 2131427617;
			
			// aapt resource value: 0x7f0b0122
			public const int guest_message = 2131427618;
			
			// aapt resource value: 0x7f0b0123
			public const int guest_title = 2131427619;
			
			// aapt resource value: 0x7f0b0124
			public const int HomeGuest_cityCode_empty = 2131427620;
			
			// aapt resource value: 0x7f0b0125
			public const int HomeGuest_phoneNumber_empty = 2131427621;
			
			// aapt resource value: 0x7f0b0126
			public const int login_empty_fields = 2131427622;
			
			// aapt resource value: 0x7f0b013f
			public const int message_empty = 2131427647;
			
			// aapt resource value: 0x7f0b0140
			public const int message_sent = 2131427648;
			
			// aapt resource value: 0x7f0b0127
			public const int MessageNoWebConnection = 2131427623;
			
			// aapt resource value: 0x7f0b0128
			public const int mpt_dataget_error_msg = 2131427624;
			
			// aapt resource value: 0x7f0b0129
			public const int mpt_gigbox_invoicelist_title = 2131427625;
			
			// aapt resource value: 0x7f0b012a
			public const int mpt_network_error_msg = 2131427626;
			
			// aapt resource value: 0x7f0b012b
			public const int mpt_unpaid_alert_button = 2131427627;
			
			// aapt resource value: 0x7f0b012c
			public const int mpt_unpaid_alert_msg = 2131427628;
			
			// aapt resource value: 0x7f0b00a1
			public const int Ok = 2131427489;
			
			// aapt resource value: 0x7f0b00cc
			public const int abate = 2131427532;
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_home_description = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_home_description_format = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_bar_home_subtitle_description_format = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_bar_up_description = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_menu_overflow_description = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_done = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activity_chooser_view_see_all = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_activitychooserview_choose_application = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_capital_off = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_capital_on = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_search_hint = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_searchview_description_clear = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_searchview_description_query = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_searchview_description_search = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_searchview_description_submit = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_searchview_description_voice = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_shareactionprovider_share_with = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_shareactionprovider_share_with_application = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_toolbar_collapse_description = 2131427346;
			
			// aapt resource value: 0x7f0b00a7
			public const int about = 2131427495;
			
			// aapt resource value: 0x7f0b00e4
			public const int acceptor_error = 2131427556;
			
			// aapt resource value: 0x7f0b00ce
			public const int additioanal_traffic = 2131427534;
			
			// aapt resource value: 0x7f0b00e8
			public const int additional_gig = 2131427560;
			
			// aapt resource value: 0x7f0b00d8
			public const int additional_traffic = 2131427544;
			
			// aapt resource value: 0x7f0b00fa
			public const int allowed = 2131427578;
			
			// aapt resource value: 0x7f0b006d
			public const int app_name = 2131427437;
			
			// aapt resource value: 0x7f0b0014
			public const int appbar_scrolling_view_behavior = 2131427348;
			
			// aapt resource value: 0x7f0b012d
			public const int payment_return = 2131427629;
			
			// aapt resource value: 0x7f0b012e
			public const int text_home_status_offline = 2131427630;
			
			// aapt resource value: 0x7f0b012f
			public const int text_home_status_online = 2131427631;
			
			// aapt resource value: 0x7f0b0130
			public const int text_prefactor_page_rem = 2131427632;
			
			// aapt resource value: 0x7f0b0131
			public const int text_prefactor_page_title = 2131427633;
			
			// aapt resource value: 0x7f0b0132
			public const int text_toman = 2131427634;
			
			// aapt resource value: 0x7f0b0133
			public const int text_trafficpage_gig = 2131427635;
			
			// aapt resource value: 0x7f0b0134
			public const int text_trafficpage_gig_desc = 2131427636;
			
			// aapt resource value: 0x7f0b0135
			public const int text_trafficpage_normal = 2131427637;
			
			// aapt resource value: 0x7f0b0136
			public const int text_trafficpage_normal_desc = 2131427638;
			
			// aapt resource value: 0x7f0b0137
			public const int title_home_current_service_name = 2131427639;
			
			// aapt resource value: 0x7f0b0138
			public const int toman = 2131427640;
			
			// aapt resource value: 0x7f0b0139
			public const int warn_problem_internet = 2131427641;
			
			// aapt resource value: 0x7f0b013a
			public const int warnad_no_internet = 2131427642;
			
			// aapt resource value: 0x7f0b013b
			public const int welcome_connectionerr = 2131427643;
			
			// aapt resource value: 0x7f0b013c
			public const int welcome_pincode_required = 2131427644;
			
			// aapt resource value: 0x7f0b013d
			public const int welcome_pincode_validate = 2131427645;
			
			// aapt resource value: 0x7f0b013e
			public const int welcome_service_notget = 2131427646;
			
			// aapt resource value: 0x7f0b008e
			public const int welravan_web = 2131427470;
			
			// aapt resource value: 0x7f0b00a3
			public const int welravan_world = 2131427491;
			
			// aapt resource value: 0x7f0b00b8
			public const int bone_takhfif = 2131427512;
			
			// aapt resource value: 0x7f0b0015
			public const int bottom_sheet_behavior = 2131427349;
			
			// aapt resource value: 0x7f0b007a
			public const int buy = 2131427450;
			
			// aapt resource value: 0x7f0b00b2
			public const int buy_after_current_service = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int buy_after_current_service_description = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int buy_box = 2131427508;
			
			// aapt resource value: 0x7f0b00d0
			public const int buy_common_traffic = 2131427536;
			
			// aapt resource value: 0x7f0b00d1
			public const int buy_common_traffic_description = 2131427537;
			
			// aapt resource value: 0x7f0b00aa
			public const int buy_current = 2131427498;
			
			// aapt resource value: 0x7f0b00ae
			public const int buy_current_service_title = 2131427502;
			
			// aapt resource value: 0x7f0b0085
			public const int buy_current_sevice = 2131427461;
			
			// aapt resource value: 0x7f0b00d4
			public const int buy_description = 2131427540;
			
			// aapt resource value: 0x7f0b00af
			public const int buy_from_today = 2131427503;
			
			// aapt resource value: 0x7f0b00b1
			public const int buy_from_today_description = 2131427505;
			
			// aapt resource value: 0x7f0b00ad
			public const int buy_gig = 2131427501;
			
			// aapt resource value: 0x7f0b00e9
			public const int buy_gig_traffic = 2131427561;
			
			// aapt resource value: 0x7f0b00ab
			public const int buy_gigabyte = 2131427499;
			
			// aapt resource value: 0x7f0b00d2
			public const int buy_gigbox = 2131427538;
			
			// aapt resource value: 0x7f0b00d3
			public const int buy_gigbox_description = 2131427539;
			
			// aapt resource value: 0x7f0b0084
			public const int buy_service = 2131427460;
			
			// aapt resource value: 0x7f0b00a9
			public const int buy_service_text = 2131427497;
			
			// aapt resource value: 0x7f0b0089
			public const int buy_traffic = 2131427465;
			
			// aapt resource value: 0x7f0b00ac
			public const int buy_unlimited = 2131427500;
			
			// aapt resource value: 0x7f0b0105
			public const int cancel = 2131427589;
			
			// aapt resource value: 0x7f0b0088
			public const int change_speed = 2131427464;
			
			// aapt resource value: 0x7f0b0016
			public const int character_counter_pattern = 2131427350;
			
			// aapt resource value: 0x7f0b00ff
			public const int check_line = 2131427583;
			
			// aapt resource value: 0x7f0b00fe
			public const int check_phone_adsl = 2131427582;
			
			// aapt resource value: 0x7f0b00a4
			public const int club = 2131427492;
			
			// aapt resource value: 0x7f0b008b
			public const int contact = 2131427467;
			
			// aapt resource value: 0x7f0b00d9
			public const int continue_ = 2131427545;
			
			// aapt resource value: 0x7f0b0086
			public const int current_service = 2131427462;
			
			// aapt resource value: 0x7f0b0081
			public const int current_status = 2131427457;
			
			// aapt resource value: 0x7f0b00c0
			public const int curretnt_service_title = 2131427520;
			
			// aapt resource value: 0x7f0b00cf
			public const int days_to_end = 2131427535;
			
			// aapt resource value: 0x7f0b0091
			public const int developed = 2131427473;
			
			// aapt resource value: 0x7f0b00cb
			public const int discount = 2131427531;
			
			// aapt resource value: 0x7f0b00ef
			public const int download = 2131427567;
			
			// aapt resource value: 0x7f0b00c3
			public const int end = 2131427523;
			
			// aapt resource value: 0x7f0b0087
			public const int enter = 2131427463;
			
			// aapt resource value: 0x7f0b0102
			public const int enter_city_code = 2131427586;
			
			// aapt resource value: 0x7f0b00ed
			public const int enter_message = 2131427565;
			
			// aapt resource value: 0x7f0b0103
			public const int enter_phone_number = 2131427587;
			
			// aapt resource value: 0x7f0b00bc
			public const int enter_pincode = 2131427516;
			
			// aapt resource value: 0x7f0b00ec
			public const int enter_title = 2131427564;
			
			// aapt resource value: 0x7f0b0074
			public const int entry = 2131427444;
			
			// aapt resource value: 0x7f0b00f6
			public const int exit = 2131427574;
			
			// aapt resource value: 0x7f0b0104
			public const int expire_date = 2131427588;
			
			// aapt resource value: 0x7f0b00c6
			public const int factor_type = 2131427526;
			
			// aapt resource value: 0x7f0b0099
			public const int factors = 2131427481;
			
			// aapt resource value: 0x7f0b008d
			public const int faq = 2131427469;
			
			// aapt resource value: 0x7f0b00e0
			public const int for_text = 2131427552;
			
			// aapt resource value: 0x7f0b0073
			public const int forgot_password = 2131427443;
			
			// aapt resource value: 0x7f0b009b
			public const int gig_factors = 2131427483;
			
			// aapt resource value: 0x7f0b00b7
			public const int gig_title = 2131427511;
			
			// aapt resource value: 0x7f0b00ea
			public const int gigabyte = 2131427562;
			
			// aapt resource value: 0x7f0b00dc
			public const int gigbox_error_message = 2131427548;
			
			// aapt resource value: 0x7f0b00dd
			public const int gigbox_for = 2131427549;
			
			// aapt resource value: 0x7f0b00db
			public const int gigbox_top_title = 2131427547;
			
			// aapt resource value: 0x7f0b00ca
			public const int go_to_pay = 2131427530;
			
			// aapt resource value: 0x7f0b0076
			public const int guest = 2131427446;
			
			// aapt resource value: 0x7f0b0100
			public const int guest_user = 2131427584;
			
			// aapt resource value: 0x7f0b00a8
			public const int guide = 2131427496;
			
			// aapt resource value: 0x7f0b0080
			public const int hello = 2131427456;
			
			// aapt resource value: 0x7f0b0020
			public const int hockeyapp_crash_dialog_app_name_fallback = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int hockeyapp_crash_dialog_message = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int hockeyapp_crash_dialog_negative_button = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int hockeyapp_crash_dialog_neutral_button = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int hockeyapp_crash_dialog_positive_button = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int hockeyapp_crash_dialog_title = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int hockeyapp_dialog_error_message = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int hockeyapp_dialog_error_title = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int hockeyapp_dialog_negative_button = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int hockeyapp_dialog_positive_button = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int hockeyapp_download_failed_dialog_message = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int hockeyapp_download_failed_dialog_negative_button = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int hockeyapp_download_failed_dialog_positive_button = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int hockeyapp_download_failed_dialog_title = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int hockeyapp_error_no_network_message = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int hockeyapp_expiry_info_text = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int hockeyapp_expiry_info_title = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int hockeyapp_feedback_attach_file = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int hockeyapp_feedback_attach_picture = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int hockeyapp_feedback_attachment_button_text = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int hockeyapp_feedback_attachment_error = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int hockeyapp_feedback_attachment_loading = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int hockeyapp_feedback_email_hint = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int hockeyapp_feedback_email_hint_required = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int hockeyapp_feedback_failed_text = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int hockeyapp_feedback_failed_title = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int hockeyapp_feedback_fetching_feedback_text = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int hockeyapp_feedback_generic_error = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int hockeyapp_feedback_last_updated_text = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int hockeyapp_feedback_max_attachments_allowed = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int hockeyapp_feedback_message_hint = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int hockeyapp_feedback_message_hint_required = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int hockeyapp_feedback_name_hint = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int hockeyapp_feedback_name_hint_required = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int hockeyapp_feedback_refresh_button_text = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int hockeyapp_feedback_response_button_text = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int hockeyapp_feedback_select_file = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int hockeyapp_feedback_select_picture = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int hockeyapp_feedback_send_button_text = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int hockeyapp_feedback_send_generic_error = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int hockeyapp_feedback_send_network_error = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int hockeyapp_feedback_sending_feedback_text = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int hockeyapp_feedback_subject_hint = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int hockeyapp_feedback_subject_hint_required = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int hockeyapp_feedback_title = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int hockeyapp_feedback_validate_email_empty = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int hockeyapp_feedback_validate_email_error = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int hockeyapp_feedback_validate_name_error = 2131427407;
			
			// aapt resource value: 0x7f0b0050
			public const int hockeyapp_feedback_validate_subject_error = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int hockeyapp_feedback_validate_text_error = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int hockeyapp_login_email_hint = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int hockeyapp_login_email_hint_required = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int hockeyapp_login_headline_text = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int hockeyapp_login_headline_text_email_only = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int hockeyapp_login_login_button_text = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int hockeyapp_login_missing_credentials_toast = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int hockeyapp_login_password_hint = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int hockeyapp_login_password_hint_required = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int hockeyapp_paint_dialog_message = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int hockeyapp_paint_dialog_negative_button = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int hockeyapp_paint_dialog_neutral_button = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int hockeyapp_paint_dialog_positive_button = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int hockeyapp_paint_indicator_toast = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int hockeyapp_paint_menu_clear = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int hockeyapp_paint_menu_save = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int hockeyapp_paint_menu_undo = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int hockeyapp_permission_dialog_negative_button = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int hockeyapp_permission_dialog_positive_button = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int hockeyapp_permission_update_message = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int hockeyapp_permission_update_title = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int hockeyapp_update_button = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int hockeyapp_update_dialog_message = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int hockeyapp_update_dialog_negative_button = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int hockeyapp_update_dialog_positive_button = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int hockeyapp_update_dialog_title = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int hockeyapp_update_mandatory_toast = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int hockeyapp_update_version_details_label = 2131427436;
			
			// aapt resource value: 0x7f0b0079
			public const int home = 2131427449;
			
			// aapt resource value: 0x7f0b0101
			public const int inactive = 2131427585;
			
			// aapt resource value: 0x7f0b00e6
			public const int internet_connection_error = 2131427558;
			
			// aapt resource value: 0x7f0b008a
			public const int is_unpaid = 2131427466;
			
			// aapt resource value: 0x7f0b0107
			public const int kbps = 2131427591;
			
			// aapt resource value: 0x7f0b001f
			public const int library_name = 2131427359;
			
			// aapt resource value: 0x7f0b00f5
			public const int mb = 2131427573;
			
			// aapt resource value: 0x7f0b0108
			public const int megabyte = 2131427592;
			
			// aapt resource value: 0x7f0b0090
			public const int message = 2131427472;
			
			// aapt resource value: 0x7f0b00f9
			public const int mobile = 2131427577;
			
			// aapt resource value: 0x7f0b0109
			public const int month = 2131427593;
			
			// aapt resource value: 0x7f0b0098
			public const int month_report = 2131427480;
			
			// aapt resource value: 0x7f0b009f
			public const int no_paid_factor_available = 2131427487;
			
			// aapt resource value: 0x7f0b010a
			public const int no_service = 2131427594;
			
			// aapt resource value: 0x7f0b009e
			public const int no_unpaid_factor_available = 2131427486;
			
			// aapt resource value: 0x7f0b00d5
			public const int normal_traffic_error = 2131427541;
			
			// aapt resource value: 0x7f0b0070
			public const int not_now = 2131427440;
			
			// aapt resource value: 0x7f0b00e7
			public const int number_picker = 2131427559;
			
			// aapt resource value: 0x7f0b007f
			public const int offline = 2131427455;
			
			// aapt resource value: 0x7f0b007e
			public const int online = 2131427454;
			
			// aapt resource value: 0x7f0b00e1
			public const int online_payment = 2131427553;
			
			// aapt resource value: 0x7f0b009c
			public const int paid_factor = 2131427484;
			
			// aapt resource value: 0x7f0b0072
			public const int password = 2131427442;
			
			// aapt resource value: 0x7f0b0078
			public const int password_error = 2131427448;
			
			// aapt resource value: 0x7f0b00c9
			public const int pay_id = 2131427529;
			
			// aapt resource value: 0x7f0b00c5
			public const int pre_factor = 2131427525;
			
			// aapt resource value: 0x7f0b00f7
			public const int profile = 2131427575;
			
			// aapt resource value: 0x7f0b00a2
			public const int public_wifi = 2131427490;
			
			// aapt resource value: 0x7f0b0017
			public const int q = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int quarter = 2131427352;
			
			// aapt resource value: 0x7f0b0094
			public const int register = 2131427476;
			
			// aapt resource value: 0x7f0b00c7
			public const int register_date = 2131427527;
			
			// aapt resource value: 0x7f0b00de
			public const int remained_current_service = 2131427550;
			
			// aapt resource value: 0x7f0b00d7
			public const int remained_day = 2131427543;
			
			// aapt resource value: 0x7f0b0082
			public const int remained_days = 2131427458;
			
			// aapt resource value: 0x7f0b0083
			public const int remained_megabyte = 2131427459;
			
			// aapt resource value: 0x7f0b00bf
			public const int renew_current_service = 2131427519;
			
			// aapt resource value: 0x7f0b007b
			public const int reports = 2131427451;
			
			// aapt resource value: 0x7f0b00bd
			public const int require_pincode = 2131427517;
			
			// aapt resource value: 0x7f0b00c4
			public const int rial = 2131427524;
			
			// aapt resource value: 0x7f0b00a6
			public const int rules = 2131427494;
			
			// aapt resource value: 0x7f0b0106
			public const int select = 2131427590;
			
			// aapt resource value: 0x7f0b00e2
			public const int select_gateway = 2131427554;
			
			// aapt resource value: 0x7f0b00df
			public const int select_gigbox = 2131427551;
			
			// aapt resource value: 0x7f0b00da
			public const int select_normal_traffic = 2131427546;
			
			// aapt resource value: 0x7f0b00a0
			public const int select_server = 2131427488;
			
			// aapt resource value: 0x7f0b00b5
			public const int select_your_speed = 2131427509;
			
			// aapt resource value: 0x7f0b00ba
			public const int send_code = 2131427514;
			
			// aapt resource value: 0x7f0b008c
			public const int send_message = 2131427468;
			
			// aapt resource value: 0x7f0b00e5
			public const int server_error = 2131427557;
			
			// aapt resource value: 0x7f0b009a
			public const int service_factors = 2131427482;
			
			// aapt resource value: 0x7f0b0095
			public const int service_info = 2131427477;
			
			// aapt resource value: 0x7f0b00fd
			public const int service_list = 2131427581;
			
			// aapt resource value: 0x7f0b0097
			public const int seven_days_report = 2131427479;
			
			// aapt resource value: 0x7f0b0019
			public const int sfchart_close_label = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int sfchart_high_label = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int sfchart_low_label = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int sfchart_open_label = 2131427356;
			
			// aapt resource value: 0x7f0b0075
			public const int sho = 2131427445;
			
			// aapt resource value: 0x7f0b00fc
			public const int signup = 2131427580;
			
			// aapt resource value: 0x7f0b0093
			public const int valvovex = 2131427475;
			
			// aapt resource value: 0x7f0b007c
			public const int speed_test = 2131427452;
			
			// aapt resource value: 0x7f0b00c2
			public const int start = 2131427522;
			
			// aapt resource value: 0x7f0b00f4
			public const int start_end_connection = 2131427572;
			
			// aapt resource value: 0x7f0b0013
			public const int status_bar_notification_info_overflow = 2131427347;
			
			// aapt resource value: 0x7f0b00eb
			public const int success_send_message = 2131427563;
			
			// aapt resource value: 0x7f0b007d
			public const int support = 2131427453;
			
			// aapt resource value: 0x7f0b00cd
			public const int tax = 2131427533;
			
			// aapt resource value: 0x7f0b00f8
			public const int tell = 2131427576;
			
			// aapt resource value: 0x7f0b00c1
			public const int this_is_ok = 2131427521;
			
			// aapt resource value: 0x7f0b0096
			public const int three_days_report = 2131427478;
			
			// aapt resource value: 0x7f0b00b6
			public const int time_and_gig = 2131427510;
			
			// aapt resource value: 0x7f0b008f
			public const int title_message = 2131427471;
			
			// aapt resource value: 0x7f0b00b0
			public const int today = 2131427504;
			
			// aapt resource value: 0x7f0b00c8
			public const int tooman = 2131427528;
			
			// aapt resource value: 0x7f0b00f0
			public const int total = 2131427568;
			
			// aapt resource value: 0x7f0b00d6
			public const int traffic_limit = 2131427542;
			
			// aapt resource value: 0x7f0b00fb
			public const int unallowable = 2131427579;
			
			// aapt resource value: 0x7f0b00e3
			public const int unavailable_gateway = 2131427555;
			
			// aapt resource value: 0x7f0b00be
			public const int unknown_pin = 2131427518;
			
			// aapt resource value: 0x7f0b009d
			public const int unpaid_factor = 2131427485;
			
			// aapt resource value: 0x7f0b006f
			public const int update = 2131427439;
			
			// aapt resource value: 0x7f0b00ee
			public const int upload = 2131427566;
			
			// aapt resource value: 0x7f0b0071
			public const int username = 2131427441;
			
			// aapt resource value: 0x7f0b0077
			public const int username_error = 2131427447;
			
			// aapt resource value: 0x7f0b0092
			public const int version = 2131427474;
			
			// aapt resource value: 0x7f0b00f2
			public const int volume_download = 2131427570;
			
			// aapt resource value: 0x7f0b00f1
			public const int volume_upload = 2131427569;
			
			// aapt resource value: 0x7f0b00f3
			public const int volume_usage = 2131427571;
			
			// aapt resource value: 0x7f0b001d
			public const int w = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int week = 2131427358;
			
			// aapt resource value: 0x7f0b00a5
			public const int wifi = 2131427493;
			
			// aapt resource value: 0x7f0b00bb
			public const int without_code = 2131427515;
			
			// aapt resource value: 0x7f0b00b9
			public const int yes = 2131427513;
			
			/// <summary>
			/// Runs once, before the first access that needs type initialization, and asks the
			/// Xamarin.Android runtime to bring resource id values up to date. This keeps ids
			/// referenced through library code consistent with the ids the app package actually
			/// contains. Reading a const field does not trigger this, because its value is already
			/// copied into the caller. The call therefore affects only paths that touch the type at
			/// run time.
			/// </summary>
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor blocks instantiation, because the class exists only as a
			/// holder for constant ids.
			/// </summary>
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
