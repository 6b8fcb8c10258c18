#pragma warning disable 1591

namespace SyviBex
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public Resource()
		{
		}
		
		public partial class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f020000
			public static int hockeyapp_background_header = 2130771968;
			
			// aapt resource value: 0x7f020001
			public static int hockeyapp_background_light = 2130771969;
			
			// aapt resource value: 0x7f020002
			public static int hockeyapp_background_white = 2130771970;
			
			// aapt resource value: 0x7f020003
			public static int hockeyapp_button_background = 2130771971;
			
			// aapt resource value: 0x7f020004
			public static int hockeyapp_button_background_pressed = 2130771972;
			
			// aapt resource value: 0x7f020005
			public static int hockeyapp_button_background_selected = 2130771973;
			
			// aapt resource value: 0x7f020006
			public static int hockeyapp_text_black = 2130771974;
			
			// aapt resource value: 0x7f020007
			public static int hockeyapp_text_light = 2130771975;
			
			// aapt resource value: 0x7f020008
			public static int hockeyapp_text_normal = 2130771976;
			
			// aapt resource value: 0x7f020009
			public static int hockeyapp_text_white = 2130771977;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f030000
			public static int hockeyapp_btn_background = 2130837504;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f040000
			public static int button_add_response = 2130903040;
			
			// aapt resource value: 0x7f040001
			public static int button_attachment = 2130903041;
			
			// aapt resource value: 0x7f040002
			public static int button_login = 2130903042;
			
			// aapt resource value: 0x7f040003
			public static int button_refresh = 2130903043;
			
			// aapt resource value: 0x7f040004
			public static int button_send = 2130903044;
			
			// aapt resource value: 0x7f040005
			public static int button_update = 2130903045;
			
			// aapt resource value: 0x7f040006
			public static int input_email = 2130903046;
			
			// aapt resource value: 0x7f040007
			public static int input_message = 2130903047;
			
			// aapt resource value: 0x7f040008
			public static int input_name = 2130903048;
			
			// aapt resource value: 0x7f040009
			public static int input_password = 2130903049;
			
			// aapt resource value: 0x7f04000a
			public static int input_subject = 2130903050;
			
			// aapt resource value: 0x7f04000b
			public static int label_author = 2130903051;
			
			// aapt resource value: 0x7f04000c
			public static int label_date = 2130903052;
			
			// aapt resource value: 0x7f04000d
			public static int label_last_updated = 2130903053;
			
			// aapt resource value: 0x7f04000e
			public static int label_message = 2130903054;
			
			// aapt resource value: 0x7f04000f
			public static int label_text = 2130903055;
			
			// aapt resource value: 0x7f040010
			public static int label_title = 2130903056;
			
			// aapt resource value: 0x7f040011
			public static int label_version = 2130903057;
			
			// aapt resource value: 0x7f040012
			public static int list_attachments = 2130903058;
			
			// aapt resource value: 0x7f040013
			public static int list_feedback_messages = 2130903059;
			
			// aapt resource value: 0x7f040014
			public static int text_headline = 2130903060;
			
			// aapt resource value: 0x7f040015
			public static int view_header = 2130903061;
			
			// aapt resource value: 0x7f040016
			public static int web_update_details = 2130903062;
			
			// aapt resource value: 0x7f040017
			public static int wrapper_attachments = 2130903063;
			
			// aapt resource value: 0x7f040018
			public static int wrapper_feedback = 2130903064;
			
			// aapt resource value: 0x7f040019
			public static int wrapper_feedback_scroll = 2130903065;
			
			// aapt resource value: 0x7f04001a
			public static int wrapper_messages = 2130903066;
			
			// aapt resource value: 0x7f04001b
			public static int wrapper_messages_buttons = 2130903067;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f050000
			public static int hockeyapp_activity_expiry_info = 2130968576;
			
			// aapt resource value: 0x7f050001
			public static int hockeyapp_activity_feedback = 2130968577;
			
			// aapt resource value: 0x7f050002
			public static int hockeyapp_activity_login = 2130968578;
			
			// aapt resource value: 0x7f050003
			public static int hockeyapp_activity_update = 2130968579;
			
			// aapt resource value: 0x7f050004
			public static int hockeyapp_fragment_update = 2130968580;
			
			// aapt resource value: 0x7f050005
			public static int hockeyapp_view_feedback_message = 2130968581;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f060000
			public static int ApplicationName = 2131034112;
			
			// aapt resource value: 0x7f060001
			public static int Hello = 2131034113;
			
			// aapt resource value: 0x7f060002
			public static int hockeyapp_crash_dialog_app_name_fallback = 2131034114;
			
			// aapt resource value: 0x7f060003
			public static int hockeyapp_crash_dialog_message = 2131034115;
			
			// aapt resource value: 0x7f060004
			public static int hockeyapp_crash_dialog_negative_button = 2131034116;
			
			// aapt resource value: 0x7f060005
			public static int hockeyapp_crash_dialog_neutral_button = 2131034117;
			
			// aapt resource value: 0x7f060006
			public static int hockeyapp_crash_dialog_positive_button = 2131034118;
			
			// aapt resource value: 0x7f060007
			public static int hockeyapp_crash_dialog_title = 2131034119;
			
			// aapt resource value: 0x7f060008
			public static int hockeyapp_dialog_error_message = 2131034120;
			
			// aapt resource value: 0x7f060009
			public static int hockeyapp_dialog_error_title = 2131034121;
			
			// aapt resource value: 0x7f06000a
			public static int hockeyapp_dialog_negative_button = 2131034122;
			
			// aapt resource value: 0x7f06000b
			public static int hockeyapp_dialog_positive_button = 2131034123;
			
			// aapt resource value: 0x7f06000c
			public static int hockeyapp_download_failed_dialog_message = 2131034124;
			
			// aapt resource value: 0x7f06000d
			public static int hockeyapp_download_failed_dialog_negative_button = 2131034125;
			
			// aapt resource value: 0x7f06000e
			public static int hockeyapp_download_failed_dialog_positive_button = 2131034126;
			
			// aapt resource value: 0x7f06000f
			public static int hockeyapp_download_failed_dialog_title = 2131034127;
			
			// aapt resource value: 0x7f060010
			public static int hockeyapp_error_install_form_unknown_sources_disabled = 2131034128;
			
			// aapt resource value: 0x7f060011
			public static int hockeyapp_error_no_external_storage_permission = 2131034129;
			
			// aapt resource value: 0x7f060012
			public static int hockeyapp_error_no_network_message = 2131034130;
			
			// aapt resource value: 0x7f060013
			public static int hockeyapp_expiry_info_text = 2131034131;
			
			// aapt resource value: 0x7f060014
			public static int hockeyapp_expiry_info_title = 2131034132;
			
			// aapt resource value: 0x7f060017
			public static int hockeyapp_feedback_attachment_added = 2131034135;
			
			// aapt resource value: 0x7f060018
			public static int hockeyapp_feedback_attachment_button_text = 2131034136;
			
			// aapt resource value: 0x7f060019
			public static int hockeyapp_feedback_attachment_error = 2131034137;
			
			// aapt resource value: 0x7f06001a
			public static int hockeyapp_feedback_attachment_loading = 2131034138;
			
			// aapt resource value: 0x7f06001c
			public static int hockeyapp_feedback_attachment_removed = 2131034140;
			
			// aapt resource value: 0x7f06001b
			public static int hockeyapp_feedback_attachment_remove_description = 2131034139;
			
			// aapt resource value: 0x7f060015
			public static int hockeyapp_feedback_attach_file = 2131034133;
			
			// aapt resource value: 0x7f060016
			public static int hockeyapp_feedback_attach_picture = 2131034134;
			
			// aapt resource value: 0x7f06001d
			public static int hockeyapp_feedback_email_hint = 2131034141;
			
			// aapt resource value: 0x7f06001e
			public static int hockeyapp_feedback_email_hint_required = 2131034142;
			
			// aapt resource value: 0x7f06001f
			public static int hockeyapp_feedback_failed_text = 2131034143;
			
			// aapt resource value: 0x7f060020
			public static int hockeyapp_feedback_failed_title = 2131034144;
			
			// aapt resource value: 0x7f060021
			public static int hockeyapp_feedback_fetching_feedback_text = 2131034145;
			
			// aapt resource value: 0x7f060022
			public static int hockeyapp_feedback_generic_error = 2131034146;
			
			// aapt resource value: 0x7f060023
			public static int hockeyapp_feedback_last_updated_text = 2131034147;
			
			// aapt resource value: 0x7f060024
			public static int hockeyapp_feedback_max_attachments_allowed = 2131034148;
			
			// aapt resource value: 0x7f060025
			public static int hockeyapp_feedback_message_hint = 2131034149;
			
			// aapt resource value: 0x7f060026
			public static int hockeyapp_feedback_message_hint_required = 2131034150;
			
			// aapt resource value: 0x7f060027
			public static int hockeyapp_feedback_name_hint = 2131034151;
			
			// aapt resource value: 0x7f060028
			public static int hockeyapp_feedback_name_hint_required = 2131034152;
			
			// aapt resource value: 0x7f060029
			public static int hockeyapp_feedback_new_answer_notification_message = 2131034153;
			
			// aapt resource value: 0x7f06002a
			public static int hockeyapp_feedback_notification_channel = 2131034154;
			
			// aapt resource value: 0x7f06002b
			public static int hockeyapp_feedback_notification_title = 2131034155;
			
			// aapt resource value: 0x7f06002c
			public static int hockeyapp_feedback_refresh_button_text = 2131034156;
			
			// aapt resource value: 0x7f06002d
			public static int hockeyapp_feedback_response_button_text = 2131034157;
			
			// aapt resource value: 0x7f06002e
			public static int hockeyapp_feedback_screenshot_fail = 2131034158;
			
			// aapt resource value: 0x7f06002f
			public static int hockeyapp_feedback_screenshot_notification_message = 2131034159;
			
			// aapt resource value: 0x7f060030
			public static int hockeyapp_feedback_select_file = 2131034160;
			
			// aapt resource value: 0x7f060031
			public static int hockeyapp_feedback_select_picture = 2131034161;
			
			// aapt resource value: 0x7f060035
			public static int hockeyapp_feedback_sending_feedback_text = 2131034165;
			
			// aapt resource value: 0x7f060032
			public static int hockeyapp_feedback_send_button_text = 2131034162;
			
			// aapt resource value: 0x7f060033
			public static int hockeyapp_feedback_send_generic_error = 2131034163;
			
			// aapt resource value: 0x7f060034
			public static int hockeyapp_feedback_send_network_error = 2131034164;
			
			// aapt resource value: 0x7f060036
			public static int hockeyapp_feedback_sent_toast = 2131034166;
			
			// aapt resource value: 0x7f060037
			public static int hockeyapp_feedback_subject_hint = 2131034167;
			
			// aapt resource value: 0x7f060038
			public static int hockeyapp_feedback_subject_hint_required = 2131034168;
			
			// aapt resource value: 0x7f060039
			public static int hockeyapp_feedback_title = 2131034169;
			
			// aapt resource value: 0x7f06003a
			public static int hockeyapp_feedback_validate_email_empty = 2131034170;
			
			// aapt resource value: 0x7f06003b
			public static int hockeyapp_feedback_validate_email_error = 2131034171;
			
			// aapt resource value: 0x7f06003c
			public static int hockeyapp_feedback_validate_name_error = 2131034172;
			
			// aapt resource value: 0x7f06003d
			public static int hockeyapp_feedback_validate_subject_error = 2131034173;
			
			// aapt resource value: 0x7f06003e
			public static int hockeyapp_feedback_validate_text_error = 2131034174;
			
			// aapt resource value: 0x7f06003f
			public static int hockeyapp_login_email_hint = 2131034175;
			
			// aapt resource value: 0x7f060040
			public static int hockeyapp_login_email_hint_required = 2131034176;
			
			// aapt resource value: 0x7f060041
			public static int hockeyapp_login_headline_text = 2131034177;
			
			// aapt resource value: 0x7f060042
			public static int hockeyapp_login_headline_text_email_only = 2131034178;
			
			// aapt resource value: 0x7f060043
			public static int hockeyapp_login_login_button_text = 2131034179;
			
			// aapt resource value: 0x7f060044
			public static int hockeyapp_login_missing_credentials_toast = 2131034180;
			
			// aapt resource value: 0x7f060045
			public static int hockeyapp_login_password_hint = 2131034181;
			
			// aapt resource value: 0x7f060046
			public static int hockeyapp_login_password_hint_required = 2131034182;
			
			// aapt resource value: 0x7f060047
			public static int hockeyapp_paint_dialog_message = 2131034183;
			
			// aapt resource value: 0x7f060048
			public static int hockeyapp_paint_dialog_negative_button = 2131034184;
			
			// aapt resource value: 0x7f060049
			public static int hockeyapp_paint_dialog_neutral_button = 2131034185;
			
			// aapt resource value: 0x7f06004a
			public static int hockeyapp_paint_dialog_positive_button = 2131034186;
			
			// aapt resource value: 0x7f06004b
			public static int hockeyapp_paint_indicator_toast = 2131034187;
			
			// aapt resource value: 0x7f06004c
			public static int hockeyapp_paint_menu_clear = 2131034188;
			
			// aapt resource value: 0x7f06004d
			public static int hockeyapp_paint_menu_save = 2131034189;
			
			// aapt resource value: 0x7f06004e
			public static int hockeyapp_paint_menu_undo = 2131034190;
			
			// aapt resource value: 0x7f06004f
			public static int hockeyapp_permission_dialog_negative_button = 2131034191;
			
			// aapt resource value: 0x7f060050
			public static int hockeyapp_permission_dialog_positive_button = 2131034192;
			
			// aapt resource value: 0x7f060051
			public static int hockeyapp_permission_update_message = 2131034193;
			
			// aapt resource value: 0x7f060052
			public static int hockeyapp_permission_update_title = 2131034194;
			
			// aapt resource value: 0x7f060053
			public static int hockeyapp_update_already_installed = 2131034195;
			
			// aapt resource value: 0x7f060054
			public static int hockeyapp_update_button = 2131034196;
			
			// aapt resource value: 0x7f060055
			public static int hockeyapp_update_dialog_message = 2131034197;
			
			// aapt resource value: 0x7f060056
			public static int hockeyapp_update_dialog_negative_button = 2131034198;
			
			// aapt resource value: 0x7f060057
			public static int hockeyapp_update_dialog_positive_button = 2131034199;
			
			// aapt resource value: 0x7f060058
			public static int hockeyapp_update_dialog_title = 2131034200;
			
			// aapt resource value: 0x7f060059
			public static int hockeyapp_update_loading = 2131034201;
			
			// aapt resource value: 0x7f06005a
			public static int hockeyapp_update_mandatory_toast = 2131034202;
			
			// aapt resource value: 0x7f06005b
			public static int hockeyapp_update_newest_version = 2131034203;
			
			// aapt resource value: 0x7f06005c
			public static int hockeyapp_update_no_info = 2131034204;
			
			// aapt resource value: 0x7f06005d
			public static int hockeyapp_update_restore = 2131034205;
			
			// aapt resource value: 0x7f06005e
			public static int hockeyapp_update_title = 2131034206;
			
			// aapt resource value: 0x7f06005f
			public static int hockeyapp_update_unknown_size = 2131034207;
			
			// aapt resource value: 0x7f060060
			public static int hockeyapp_update_version = 2131034208;
			
			// aapt resource value: 0x7f060061
			public static int hockeyapp_update_version_details_label = 2131034209;
			
			// aapt resource value: 0x7f060062
			public static int library_name = 2131034210;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f070000
			public static int HockeyApp_ButtonStyle = 2131099648;
			
			// aapt resource value: 0x7f070001
			public static int HockeyApp_EditTextStyle = 2131099649;
			
			// aapt resource value: 0x7f070002
			public static int HockeyApp_SingleLineInputStyle = 2131099650;
			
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
