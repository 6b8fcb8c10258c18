#pragma warning disable 1591

namespace PixelDice
{
	public partial class Resource
	{
		public class Integer
		{

			// aapt resource value: 0x7f090001
			public const int abc_config_activityDefaultDur = 2131296257;

			// aapt resource value: 0x7f090002
			public const int abc_config_activityShortDur = 2131296258;

			// aapt resource value: 0x7f090006
			public const int app_bar_elevation_anim_duration = 2131296262;

			// aapt resource value: 0x7f090007
			public const int bottom_sheet_slide_duration = 2131296263;

			// aapt resource value: 0x7f090003
			public const int cancel_button_image_alpha = 2131296259;

			// aapt resource value: 0x7f090004
			public const int config_tooltipAnimTime = 2131296260;

			// aapt resource value: 0x7f090005
			public const int design_snackbar_text_max_lines = 2131296261;

			// aapt resource value: 0x7f090000
			public const int google_play_services_version = 2131296256;

			// aapt resource value: 0x7f090008
			public const int hide_password_duration = 2131296264;

			// aapt resource value: 0x7f090009
			public const int show_password_duration = 2131296265;

			// aapt resource value: 0x7f09000a
			public const int status_bar_notification_info_maxnum = 2131296266;

			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Layout
		{

			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;

			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;

			// aapt resource value: 0x7f030002
			public const int abc_action_menu_item_layout = 2130903042;

			// aapt resource value: 0x7f030003
			public const int abc_action_menu_layout = 2130903043;

			// aapt resource value: 0x7f030004
			public const int abc_action_mode_bar = 2130903044;

			// aapt resource value: 0x7f030005
			public const int abc_action_mode_close_item_material = 2130903045;

			// aapt resource value: 0x7f030006
			public const int abc_activity_chooser_view = 2130903046;

			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view_list_item = 2130903047;

			// aapt resource value: 0x7f030008
			public const int abc_alert_dialog_button_bar_material = 2130903048;

			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;

			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_title_material = 2130903050;

			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;

			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;

			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;

			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;

			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;

			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;

			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_header_item_layout = 2130903057;

			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_item_layout = 2130903058;

			// aapt resource value: 0x7f030013
			public const int abc_screen_content_include = 2130903059;

			// aapt resource value: 0x7f030014
			public const int abc_screen_simple = 2130903060;

			// aapt resource value: 0x7f030015
			public const int abc_screen_simple_overlay_action_mode = 2130903061;

			// aapt resource value: 0x7f030016
			public const int abc_screen_toolbar = 2130903062;

			// aapt resource value: 0x7f030017
			public const int abc_search_dropdown_item_icons_2line = 2130903063;

			// aapt resource value: 0x7f030018
			public const int abc_search_view = 2130903064;

			// aapt resource value: 0x7f030019
			public const int abc_select_dialog_material = 2130903065;

			// aapt resource value: 0x7f03001a
			public const int com_facebook_activity_layout = 2130903066;

			// aapt resource value: 0x7f03001b
			public const int com_facebook_device_auth_dialog_fragment = 2130903067;

			// aapt resource value: 0x7f03001c
			public const int com_facebook_login_fragment = 2130903068;

			// aapt resource value: 0x7f03001d
			public const int com_facebook_smart_device_dialog_fragment = 2130903069;

			// aapt resource value: 0x7f03001e
			public const int com_facebook_tooltip_bubble = 2130903070;

			// aapt resource value: 0x7f03001f
			public const int design_bottom_navigation_item = 2130903071;

			// aapt resource value: 0x7f030020
			public const int design_bottom_sheet_dialog = 2130903072;

			// aapt resource value: 0x7f030021
			public const int design_layout_snackbar = 2130903073;

			// aapt resource value: 0x7f030022
			public const int design_layout_snackbar_include = 2130903074;

			// aapt resource value: 0x7f030023
			public const int design_layout_tab_icon = 2130903075;

			// aapt resource value: 0x7f030024
			public const int design_layout_tab_text = 2130903076;

			// aapt resource value: 0x7f030025
			public const int design_menu_item_action_area = 2130903077;

			// aapt resource value: 0x7f030026
			public const int design_navigation_item = 2130903078;

			// aapt resource value: 0x7f030027
			public const int design_navigation_item_header = 2130903079;

			// aapt resource value: 0x7f030028
			public const int design_navigation_item_separator = 2130903080;

			// aapt resource value: 0x7f030029
			public const int design_navigation_item_subheader = 2130903081;

			// aapt resource value: 0x7f03002a
			public const int design_navigation_menu = 2130903082;

			// aapt resource value: 0x7f03002b
			public const int design_navigation_menu_item = 2130903083;

			// aapt resource value: 0x7f03002c
			public const int design_text_input_password_icon = 2130903084;

			// aapt resource value: 0x7f03002d
			public const int hockeyapp_activity_expiry_info = 2130903085;

			// aapt resource value: 0x7f03002e
			public const int hockeyapp_activity_feedback = 2130903086;

			// aapt resource value: 0x7f03002f
			public const int hockeyapp_activity_login = 2130903087;

			// aapt resource value: 0x7f030030
			public const int hockeyapp_activity_update = 2130903088;

			// aapt resource value: 0x7f030031
			public const int hockeyapp_fragment_update = 2130903089;

			// aapt resource value: 0x7f030032
			public const int hockeyapp_view_feedback_message = 2130903090;

			// aapt resource value: 0x7f030033
			public const int messenger_button_send_blue_large = 2130903091;

			// aapt resource value: 0x7f030034
			public const int messenger_button_send_blue_round = 2130903092;

			// aapt resource value: 0x7f030035
			public const int messenger_button_send_blue_small = 2130903093;

			// aapt resource value: 0x7f030036
			public const int messenger_button_send_white_large = 2130903094;

			// aapt resource value: 0x7f030037
			public const int messenger_button_send_white_round = 2130903095;

			// aapt resource value: 0x7f030038
			public const int messenger_button_send_white_small = 2130903096;

			// aapt resource value: 0x7f030039
			public const int notification_action = 2130903097;

			// aapt resource value: 0x7f03003a
			public const int notification_action_tombstone = 2130903098;

			// aapt resource value: 0x7f03003b
			public const int notification_media_action = 2130903099;

			// aapt resource value: 0x7f03003c
			public const int notification_media_cancel_action = 2130903100;

			// aapt resource value: 0x7f03003d
			public const int notification_template_big_media = 2130903101;

			// aapt resource value: 0x7f03003e
			public const int notification_template_big_media_custom = 2130903102;

			// aapt resource value: 0x7f03003f
			public const int notification_template_big_media_narrow = 2130903103;

			// aapt resource value: 0x7f030040
			public const int notification_template_big_media_narrow_custom = 2130903104;

			// aapt resource value: 0x7f030041
			public const int notification_template_custom_big = 2130903105;

			// aapt resource value: 0x7f030042
			public const int notification_template_icon_group = 2130903106;

			// aapt resource value: 0x7f030043
			public const int notification_template_lines_media = 2130903107;

			// aapt resource value: 0x7f030044
			public const int notification_template_media = 2130903108;

			// aapt resource value: 0x7f030045
			public const int notification_template_media_custom = 2130903109;

			// aapt resource value: 0x7f030046
			public const int notification_template_part_chronometer = 2130903110;

			// aapt resource value: 0x7f030047
			public const int notification_template_part_time = 2130903111;

			// aapt resource value: 0x7f030048
			public const int select_dialog_item_material = 2130903112;

			// aapt resource value: 0x7f030049
			public const int select_dialog_multichoice_material = 2130903113;

			// aapt resource value: 0x7f03004a
			public const int select_dialog_singlechoice_material = 2130903114;

			// aapt resource value: 0x7f03004b
			public const int support_simple_spinner_dropdown_item = 2130903115;

			// aapt resource value: 0x7f03004c
			public const int tooltip = 2130903116;

			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{

			// aapt resource value: 0x7f0600b0
			public const int ApplicationName = 2131099824;

			// aapt resource value: 0x7f0600af
			public const int Hello = 2131099823;

			// aapt resource value: 0x7f060088
			public const int abc_action_bar_home_description = 2131099784;

			// aapt resource value: 0x7f060089
			public const int abc_action_bar_up_description = 2131099785;

			// aapt resource value: 0x7f06008a
			public const int abc_action_menu_overflow_description = 2131099786;

			// aapt resource value: 0x7f06008b
			public const int abc_action_mode_done = 2131099787;

			// aapt resource value: 0x7f06008c
			public const int abc_activity_chooser_view_see_all = 2131099788;

			// aapt resource value: 0x7f06008d
			public const int abc_activitychooserview_choose_application = 2131099789;

			// aapt resource value: 0x7f06008e
			public const int abc_capital_off = 2131099790;

			// aapt resource value: 0x7f06008f
			public const int abc_capital_on = 2131099791;

			// aapt resource value: 0x7f06009a
			public const int abc_font_family_body_1_material = 2131099802;

			// aapt resource value: 0x7f06009b
			public const int abc_font_family_body_2_material = 2131099803;

			// aapt resource value: 0x7f06009c
			public const int abc_font_family_button_material = 2131099804;

			// aapt resource value: 0x7f06009d
			public const int abc_font_family_caption_material = 2131099805;

			// aapt resource value: 0x7f06009e
			public const int abc_font_family_display_1_material = 2131099806;

			// aapt resource value: 0x7f06009f
			public const int abc_font_family_display_2_material = 2131099807;

			// aapt resource value: 0x7f0600a0
			public const int abc_font_family_display_3_material = 2131099808;

			// aapt resource value: 0x7f0600a1
			public const int abc_font_family_display_4_material = 2131099809;

			// aapt resource value: 0x7f0600a2
			public const int abc_font_family_headline_material = 2131099810;

			// aapt resource value: 0x7f0600a3
			public const int abc_font_family_menu_material = 2131099811;

			// aapt resource value: 0x7f0600a4
			public const int abc_font_family_subhead_material = 2131099812;

			// aapt resource value: 0x7f0600a5
			public const int abc_font_family_title_material = 2131099813;

			// aapt resource value: 0x7f060090
			public const int abc_search_hint = 2131099792;

			// aapt resource value: 0x7f060091
			public const int abc_searchview_description_clear = 2131099793;

			// aapt resource value: 0x7f060092
			public const int abc_searchview_description_query = 2131099794;

			// aapt resource value: 0x7f060093
			public const int abc_searchview_description_search = 2131099795;

			// aapt resource value: 0x7f060094
			public const int abc_searchview_description_submit = 2131099796;

			// aapt resource value: 0x7f060095
			public const int abc_searchview_description_voice = 2131099797;

			// aapt resource value: 0x7f060096
			public const int abc_shareactionprovider_share_with = 2131099798;

			// aapt resource value: 0x7f060097
			public const int abc_shareactionprovider_share_with_application = 2131099799;

			// aapt resource value: 0x7f060098
			public const int abc_toolbar_collapse_description = 2131099800;

			// aapt resource value: 0x7f06005e
			public const int app_name = 2131099742;

			// aapt resource value: 0x7f0600a6
			public const int appbar_scrolling_view_behavior = 2131099814;

			// aapt resource value: 0x7f0600a7
			public const int bottom_sheet_behavior = 2131099815;

			// aapt resource value: 0x7f0600a8
			public const int character_counter_pattern = 2131099816;

			// aapt resource value: 0x7f060071
			public const int com_facebook_device_auth_instructions = 2131099761;

			// aapt resource value: 0x7f060072
			public const int com_facebook_image_download_unknown_error = 2131099762;

			// aapt resource value: 0x7f060073
			public const int com_facebook_internet_permission_error_message = 2131099763;

			// aapt resource value: 0x7f060074
			public const int com_facebook_internet_permission_error_title = 2131099764;

			// aapt resource value: 0x7f060075
			public const int com_facebook_like_button_liked = 2131099765;

			// aapt resource value: 0x7f060076
			public const int com_facebook_like_button_not_liked = 2131099766;

			// aapt resource value: 0x7f060077
			public const int com_facebook_loading = 2131099767;

			// aapt resource value: 0x7f060078
			public const int com_facebook_loginview_cancel_action = 2131099768;

			// aapt resource value: 0x7f060079
			public const int com_facebook_loginview_log_in_button = 2131099769;

			// aapt resource value: 0x7f06007a
			public const int com_facebook_loginview_log_in_button_continue = 2131099770;

			// aapt resource value: 0x7f06007b
			public const int com_facebook_loginview_log_in_button_long = 2131099771;

			// aapt resource value: 0x7f06007c
			public const int com_facebook_loginview_log_out_action = 2131099772;

			// aapt resource value: 0x7f06007d
			public const int com_facebook_loginview_log_out_button = 2131099773;

			// aapt resource value: 0x7f06007e
			public const int com_facebook_loginview_logged_in_as = 2131099774;

			// aapt resource value: 0x7f06007f
			public const int com_facebook_loginview_logged_in_using_facebook = 2131099775;

			// aapt resource value: 0x7f060080
			public const int com_facebook_send_button_text = 2131099776;

			// aapt resource value: 0x7f060081
			public const int com_facebook_share_button_text = 2131099777;

			// aapt resource value: 0x7f060082
			public const int com_facebook_smart_device_instructions = 2131099778;

			// aapt resource value: 0x7f060083
			public const int com_facebook_smart_device_instructions_or = 2131099779;

			// aapt resource value: 0x7f060084
			public const int com_facebook_smart_login_confirmation_cancel = 2131099780;

			// aapt resource value: 0x7f060085
			public const int com_facebook_smart_login_confirmation_continue_as = 2131099781;

			// aapt resource value: 0x7f060086
			public const int com_facebook_smart_login_confirmation_title = 2131099782;

			// aapt resource value: 0x7f060087
			public const int com_facebook_tooltip_default = 2131099783;

			// aapt resource value: 0x7f060060
			public const int common_google_play_services_enable_button = 2131099744;

			// aapt resource value: 0x7f060061
			public const int common_google_play_services_enable_text = 2131099745;

			// aapt resource value: 0x7f060062
			public const int common_google_play_services_enable_title = 2131099746;

			// aapt resource value: 0x7f060063
			public const int common_google_play_services_install_button = 2131099747;

			// aapt resource value: 0x7f060064
			public const int common_google_play_services_install_text = 2131099748;

			// aapt resource value: 0x7f060065
			public const int common_google_play_services_install_title = 2131099749;

			// aapt resource value: 0x7f060066
			public const int common_google_play_services_notification_ticker = 2131099750;

			// aapt resource value: 0x7f06005f
			public const int common_google_play_services_unknown_issue = 2131099743;

			// aapt resource value: 0x7f060067
			public const int common_google_play_services_unsupported_text = 2131099751;

			// aapt resource value: 0x7f060068
			public const int common_google_play_services_update_button = 2131099752;

			// aapt resource value: 0x7f060069
			public const int common_google_play_services_update_text = 2131099753;

			// aapt resource value: 0x7f06006a
			public const int common_google_play_services_update_title = 2131099754;

			// aapt resource value: 0x7f06006b
			public const int common_google_play_services_updating_text = 2131099755;

			// aapt resource value: 0x7f06006c
			public const int common_google_play_services_wear_update_text = 2131099756;

			// aapt resource value: 0x7f06006d
			public const int common_open_on_phone = 2131099757;

			// aapt resource value: 0x7f06006e
			public const int common_signin_button_text = 2131099758;

			// aapt resource value: 0x7f06006f
			public const int common_signin_button_text_long = 2131099759;

			// aapt resource value: 0x7f060002
			public const int default_web_client_id = 2131099650;

			// aapt resource value: 0x7f0600bc
			public const int facebook_app_id = 2131099836;

			// aapt resource value: 0x7f0600bd
			public const int fb_login_protocol_scheme = 2131099837;

			// aapt resource value: 0x7f060003
			public const int firebase_database_url = 2131099651;

			// aapt resource value: 0x7f060000
			public const int gcm_defaultSenderId = 2131099648;

			// aapt resource value: 0x7f060004
			public const int google_api_key = 2131099652;

			// aapt resource value: 0x7f060001
			public const int google_app_id = 2131099649;

			// aapt resource value: 0x7f060005
			public const int google_crash_reporting_api_key = 2131099653;

			// aapt resource value: 0x7f0600be
			public const int google_game_app_id = 2131099838;

			// aapt resource value: 0x7f0600bf
			public const int google_game_leader_achieve = 2131099839;

			// aapt resource value: 0x7f060006
			public const int google_storage_bucket = 2131099654;

			// aapt resource value: 0x7f0600bb
			public const int hockey_id = 2131099835;

			// aapt resource value: 0x7f060008
			public const int hockeyapp_crash_dialog_app_name_fallback = 2131099656;

			// aapt resource value: 0x7f060009
			public const int hockeyapp_crash_dialog_message = 2131099657;

			// aapt resource value: 0x7f06000a
			public const int hockeyapp_crash_dialog_negative_button = 2131099658;

			// aapt resource value: 0x7f06000b
			public const int hockeyapp_crash_dialog_neutral_button = 2131099659;

			// aapt resource value: 0x7f06000c
			public const int hockeyapp_crash_dialog_positive_button = 2131099660;

			// aapt resource value: 0x7f06000d
			public const int hockeyapp_crash_dialog_title = 2131099661;

			// aapt resource value: 0x7f06000e
			public const int hockeyapp_dialog_error_message = 2131099662;

			// aapt resource value: 0x7f06000f
			public const int hockeyapp_dialog_error_title = 2131099663;

			// aapt resource value: 0x7f0600b1
			public const int hockeyapp_dialog_negative_button = 2131099825;

			// aapt resource value: 0x7f060010
			public const int hockeyapp_dialog_positive_button = 2131099664;

			// aapt resource value: 0x7f060011
			public const int hockeyapp_download_failed_dialog_message = 2131099665;

			// aapt resource value: 0x7f060012
			public const int hockeyapp_download_failed_dialog_negative_button = 2131099666;

			// aapt resource value: 0x7f060013
			public const int hockeyapp_download_failed_dialog_positive_button = 2131099667;

			// aapt resource value: 0x7f060014
			public const int hockeyapp_download_failed_dialog_title = 2131099668;

			// aapt resource value: 0x7f060015
			public const int hockeyapp_error_install_form_unknown_sources_disabled = 2131099669;

			// aapt resource value: 0x7f060016
			public const int hockeyapp_error_no_external_storage_permission = 2131099670;

			// aapt resource value: 0x7f060017
			public const int hockeyapp_error_no_network_message = 2131099671;

			// aapt resource value: 0x7f060018
			public const int hockeyapp_expiry_info_text = 2131099672;

			// aapt resource value: 0x7f060019
			public const int hockeyapp_expiry_info_title = 2131099673;

			// aapt resource value: 0x7f06001a
			public const int hockeyapp_feedback_attach_file = 2131099674;

			// aapt resource value: 0x7f06001b
			public const int hockeyapp_feedback_attach_picture = 2131099675;

			// aapt resource value: 0x7f06001c
			public const int hockeyapp_feedback_attachment_added = 2131099676;

			// aapt resource value: 0x7f06001d
			public const int hockeyapp_feedback_attachment_button_text = 2131099677;

			// aapt resource value: 0x7f06001e
			public const int hockeyapp_feedback_attachment_error = 2131099678;

			// aapt resource value: 0x7f06001f
			public const int hockeyapp_feedback_attachment_loading = 2131099679;

			// aapt resource value: 0x7f060020
			public const int hockeyapp_feedback_attachment_remove_description = 2131099680;

			// aapt resource value: 0x7f060021
			public const int hockeyapp_feedback_attachment_removed = 2131099681;

			// aapt resource value: 0x7f060022
			public const int hockeyapp_feedback_email_hint = 2131099682;

			// aapt resource value: 0x7f060023
			public const int hockeyapp_feedback_email_hint_required = 2131099683;

			// aapt resource value: 0x7f0600b2
			public const int hockeyapp_feedback_failed_text = 2131099826;

			// aapt resource value: 0x7f0600b3
			public const int hockeyapp_feedback_failed_title = 2131099827;

			// aapt resource value: 0x7f060024
			public const int hockeyapp_feedback_fetching_feedback_text = 2131099684;

			// aapt resource value: 0x7f0600b4
			public const int hockeyapp_feedback_generic_error = 2131099828;

			// aapt resource value: 0x7f060025
			public const int hockeyapp_feedback_last_updated_text = 2131099685;

			// aapt resource value: 0x7f060026
			public const int hockeyapp_feedback_max_attachments_allowed = 2131099686;

			// aapt resource value: 0x7f060027
			public const int hockeyapp_feedback_message_hint = 2131099687;

			// aapt resource value: 0x7f060028
			public const int hockeyapp_feedback_message_hint_required = 2131099688;

			// aapt resource value: 0x7f060029
			public const int hockeyapp_feedback_name_hint = 2131099689;

			// aapt resource value: 0x7f06002a
			public const int hockeyapp_feedback_name_hint_required = 2131099690;

			// aapt resource value: 0x7f06002b
			public const int hockeyapp_feedback_new_answer_notification_message = 2131099691;

			// aapt resource value: 0x7f06005c
			public const int hockeyapp_feedback_notification_channel = 2131099740;

			// aapt resource value: 0x7f06002c
			public const int hockeyapp_feedback_notification_title = 2131099692;

			// aapt resource value: 0x7f06002d
			public const int hockeyapp_feedback_refresh_button_text = 2131099693;

			// aapt resource value: 0x7f06002e
			public const int hockeyapp_feedback_response_button_text = 2131099694;

			// aapt resource value: 0x7f06002f
			public const int hockeyapp_feedback_screenshot_fail = 2131099695;

			// aapt resource value: 0x7f060030
			public const int hockeyapp_feedback_screenshot_notification_message = 2131099696;

			// aapt resource value: 0x7f060031
			public const int hockeyapp_feedback_select_file = 2131099697;

			// aapt resource value: 0x7f060032
			public const int hockeyapp_feedback_select_picture = 2131099698;

			// aapt resource value: 0x7f060033
			public const int hockeyapp_feedback_send_button_text = 2131099699;

			// aapt resource value: 0x7f060034
			public const int hockeyapp_feedback_send_generic_error = 2131099700;

			// aapt resource value: 0x7f060035
			public const int hockeyapp_feedback_send_network_error = 2131099701;

			// aapt resource value: 0x7f060036
			public const int hockeyapp_feedback_sending_feedback_text = 2131099702;

			// aapt resource value: 0x7f060037
			public const int hockeyapp_feedback_sent_toast = 2131099703;

			// aapt resource value: 0x7f060038
			public const int hockeyapp_feedback_subject_hint = 2131099704;

			// aapt resource value: 0x7f060039
			public const int hockeyapp_feedback_subject_hint_required = 2131099705;

			// aapt resource value: 0x7f06003a
			public const int hockeyapp_feedback_title = 2131099706;

			// aapt resource value: 0x7f06003b
			public const int hockeyapp_feedback_validate_email_empty = 2131099707;

			// aapt resource value: 0x7f06003c
			public const int hockeyapp_feedback_validate_email_error = 2131099708;

			// aapt resource value: 0x7f06003d
			public const int hockeyapp_feedback_validate_name_error = 2131099709;

			// aapt resource value: 0x7f06003e
			public const int hockeyapp_feedback_validate_subject_error = 2131099710;

			// aapt resource value: 0x7f06003f
			public const int hockeyapp_feedback_validate_text_error = 2131099711;

			// aapt resource value: 0x7f0600b5
			public const int hockeyapp_login_email_hint = 2131099829;

			// aapt resource value: 0x7f060040
			public const int hockeyapp_login_email_hint_required = 2131099712;

			// aapt resource value: 0x7f060041
			public const int hockeyapp_login_headline_text = 2131099713;

			// aapt resource value: 0x7f060042
			public const int hockeyapp_login_headline_text_email_only = 2131099714;

			// aapt resource value: 0x7f060043
			public const int hockeyapp_login_login_button_text = 2131099715;

			// aapt resource value: 0x7f060044
			public const int hockeyapp_login_missing_credentials_toast = 2131099716;

			// aapt resource value: 0x7f0600b6
			public const int hockeyapp_login_password_hint = 2131099830;

			// aapt resource value: 0x7f060045
			public const int hockeyapp_login_password_hint_required = 2131099717;

			// aapt resource value: 0x7f060046
			public const int hockeyapp_paint_dialog_message = 2131099718;

			// aapt resource value: 0x7f060047
			public const int hockeyapp_paint_dialog_negative_button = 2131099719;

			// aapt resource value: 0x7f060048
			public const int hockeyapp_paint_dialog_neutral_button = 2131099720;

			// aapt resource value: 0x7f060049
			public const int hockeyapp_paint_dialog_positive_button = 2131099721;

			// aapt resource value: 0x7f06004a
			public const int hockeyapp_paint_indicator_toast = 2131099722;

			// aapt resource value: 0x7f06004b
			public const int hockeyapp_paint_menu_clear = 2131099723;

			// aapt resource value: 0x7f06004c
			public const int hockeyapp_paint_menu_save = 2131099724;

			// aapt resource value: 0x7f06004d
			public const int hockeyapp_paint_menu_undo = 2131099725;

			// aapt resource value: 0x7f0600b7
			public const int hockeyapp_permission_dialog_negative_button = 2131099831;

			// aapt resource value: 0x7f0600b8
			public const int hockeyapp_permission_dialog_positive_button = 2131099832;

			// aapt resource value: 0x7f0600b9
			public const int hockeyapp_permission_update_message = 2131099833;

			// aapt resource value: 0x7f0600ba
			public const int hockeyapp_permission_update_title = 2131099834;

			// aapt resource value: 0x7f06004e
			public const int hockeyapp_update_already_installed = 2131099726;

			// aapt resource value: 0x7f06004f
			public const int hockeyapp_update_button = 2131099727;

			// aapt resource value: 0x7f060050
			public const int hockeyapp_update_dialog_message = 2131099728;

			// aapt resource value: 0x7f060051
			public const int hockeyapp_update_dialog_negative_button = 2131099729;

			// aapt resource value: 0x7f060052
			public const int hockeyapp_update_dialog_positive_button = 2131099730;

			// aapt resource value: 0x7f060053
			public const int hockeyapp_update_dialog_title = 2131099731;

			// aapt resource value: 0x7f060054
			public const int hockeyapp_update_loading = 2131099732;

			// aapt resource value: 0x7f060055
			public const int hockeyapp_update_mandatory_toast = 2131099733;

			// aapt resource value: 0x7f060056
			public const int hockeyapp_update_newest_version = 2131099734;

			// aapt resource value: 0x7f060057
			public const int hockeyapp_update_no_info = 2131099735;

			// aapt resource value: 0x7f060058
			public const int hockeyapp_update_restore = 2131099736;

			// aapt resource value: 0x7f060059
			public const int hockeyapp_update_title = 2131099737;

			// aapt resource value: 0x7f06005a
			public const int hockeyapp_update_unknown_size = 2131099738;

			// aapt resource value: 0x7f06005b
			public const int hockeyapp_update_version = 2131099739;

			// aapt resource value: 0x7f06005d
			public const int hockeyapp_update_version_details_label = 2131099741;

			// aapt resource value: 0x7f060007
			public const int library_name = 2131099655;

			// aapt resource value: 0x7f060070
			public const int messenger_send_button_text = 2131099760;

			// aapt resource value: 0x7f0600a9
			public const int password_toggle_content_description = 2131099817;

			// aapt resource value: 0x7f0600aa
			public const int path_password_eye = 2131099818;

			// aapt resource value: 0x7f0600ab
			public const int path_password_eye_mask_strike_through = 2131099819;

			// aapt resource value: 0x7f0600ac
			public const int path_password_eye_mask_visible = 2131099820;

			// aapt resource value: 0x7f0600ad
			public const int path_password_strike_through = 2131099821;

			// aapt resource value: 0x7f060099
			public const int search_menu_title = 2131099801;

			// aapt resource value: 0x7f0600ae
			public const int status_bar_notification_info_overflow = 2131099822;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
