#pragma warning disable 1591

namespace PixelDice {
	
	
	public partial class Resource {
		
		public class Dimension {
			
			// aapt resource value: 0x7f0a0025
			public const int abc_action_bar_content_inset_material = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int abc_action_bar_content_inset_with_nav = 2131361830;
			
			// aapt resource value: 0x7f0a001a
			public const int abc_action_bar_default_height_material = 2131361818;
			
			// aapt resource value: 0x7f0a0027
			public const int abc_action_bar_default_padding_end_material = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int abc_action_bar_default_padding_start_material = 2131361832;
			
			// aapt resource value: 0x7f0a002a
			public const int abc_action_bar_elevation_material = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int abc_action_bar_icon_vertical_padding_material = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int abc_action_bar_overflow_padding_end_material = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int abc_action_bar_overflow_padding_start_material = 2131361837;
			
			// aapt resource value: 0x7f0a001b
			public const int abc_action_bar_progress_bar_size = 2131361819;
			
			// aapt resource value: 0x7f0a002e
			public const int abc_action_bar_stacked_max_height = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int abc_action_bar_stacked_tab_max_width = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int abc_action_bar_subtitle_top_margin_material = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int abc_action_button_min_height_material = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int abc_action_button_min_width_material = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int abc_action_button_min_width_overflow_material = 2131361844;
			
			// aapt resource value: 0x7f0a0019
			public const int abc_alert_dialog_button_bar_height = 2131361817;
			
			// aapt resource value: 0x7f0a0035
			public const int abc_button_inset_horizontal_material = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int abc_button_inset_vertical_material = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int abc_button_padding_horizontal_material = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int abc_button_padding_vertical_material = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int abc_cascading_menus_min_smallest_width = 2131361849;
			
			// aapt resource value: 0x7f0a001e
			public const int abc_config_prefDialogWidth = 2131361822;
			
			// aapt resource value: 0x7f0a003a
			public const int abc_control_corner_material = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int abc_control_inset_material = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int abc_control_padding_material = 2131361852;
			
			// aapt resource value: 0x7f0a001f
			public const int abc_dialog_fixed_height_major = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int abc_dialog_fixed_height_minor = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int abc_dialog_fixed_width_major = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int abc_dialog_fixed_width_minor = 2131361826;
			
			// aapt resource value: 0x7f0a003d
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int abc_dialog_list_padding_top_no_title = 2131361854;
			
			// aapt resource value: 0x7f0a0023
			public const int abc_dialog_min_width_major = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int abc_dialog_min_width_minor = 2131361828;
			
			// aapt resource value: 0x7f0a003f
			public const int abc_dialog_padding_material = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int abc_dialog_padding_top_material = 2131361856;
			
			// aapt resource value: 0x7f0a0041
			public const int abc_dialog_title_divider_material = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int abc_disabled_alpha_material_dark = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int abc_disabled_alpha_material_light = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int abc_dropdownitem_icon_width = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int abc_dropdownitem_text_padding_left = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int abc_dropdownitem_text_padding_right = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int abc_edit_text_inset_bottom_material = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int abc_edit_text_inset_horizontal_material = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int abc_edit_text_inset_top_material = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int abc_floating_window_z = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int abc_list_item_padding_horizontal_material = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int abc_panel_menu_list_width = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int abc_progress_bar_height_material = 2131361869;
			
			// aapt resource value: 0x7f0a004e
			public const int abc_search_view_preferred_height = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int abc_search_view_preferred_width = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int abc_seekbar_track_background_height_material = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int abc_seekbar_track_progress_height_material = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int abc_select_dialog_padding_start_material = 2131361874;
			
			// aapt resource value: 0x7f0a0029
			public const int abc_switch_padding = 2131361833;
			
			// aapt resource value: 0x7f0a0053
			public const int abc_text_size_body_1_material = 2131361875;
			
			// aapt resource value: 0x7f0a0054
			public const int abc_text_size_body_2_material = 2131361876;
			
			// aapt resource value: 0x7f0a0055
			public const int abc_text_size_button_material = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int abc_text_size_caption_material = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int abc_text_size_display_1_material = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int abc_text_size_display_2_material = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int abc_text_size_display_3_material = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int abc_text_size_display_4_material = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int abc_text_size_headline_material = 2131361883;
			
			// aapt resource value: 0x7f0a005c
			public const int abc_text_size_large_material = 2131361884;
			
			// aapt resource value: 0x7f0a005d
			public const int abc_text_size_medium_material = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int abc_text_size_menu_header_material = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int abc_text_size_menu_material = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int abc_text_size_small_material = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int abc_text_size_subhead_material = 2131361889;
			
			// aapt resource value: 0x7f0a001c
			public const int abc_text_size_subtitle_material_toolbar = 2131361820;
			
			// aapt resource value: 0x7f0a0062
			public const int abc_text_size_title_material = 2131361890;
			
			// aapt resource value: 0x7f0a001d
			public const int abc_text_size_title_material_toolbar = 2131361821;
			
			// aapt resource value: 0x7f0a0016
			public const int cardview_compat_inset_shadow = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int cardview_default_elevation = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int cardview_default_radius = 2131361816;
			
			// aapt resource value: 0x7f0a0004
			public const int com_facebook_auth_dialog_corner_radius = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int com_facebook_auth_dialog_corner_radius_oversized = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int com_facebook_button_corner_radius = 2131361798;
			
			// aapt resource value: 0x7f0a0000
			public const int com_facebook_button_login_corner_radius = 2131361792;
			
			// aapt resource value: 0x7f0a0007
			public const int com_facebook_likeboxcountview_border_radius = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int com_facebook_likeboxcountview_border_width = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int com_facebook_likeboxcountview_caret_height = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int com_facebook_likeboxcountview_caret_width = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int com_facebook_likeboxcountview_text_padding = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int com_facebook_likeboxcountview_text_size = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int com_facebook_likeview_edge_padding = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int com_facebook_likeview_internal_padding = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int com_facebook_likeview_text_size = 2131361807;
			
			// aapt resource value: 0x7f0a0001
			public const int com_facebook_profilepictureview_preset_size_large = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int com_facebook_profilepictureview_preset_size_normal = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int com_facebook_profilepictureview_preset_size_small = 2131361795;
			
			// aapt resource value: 0x7f0a009e
			public const int compat_button_inset_horizontal_material = 2131361950;
			
			// aapt resource value: 0x7f0a009f
			public const int compat_button_inset_vertical_material = 2131361951;
			
			// aapt resource value: 0x7f0a00a0
			public const int compat_button_padding_horizontal_material = 2131361952;
			
			// aapt resource value: 0x7f0a00a1
			public const int compat_button_padding_vertical_material = 2131361953;
			
			// aapt resource value: 0x7f0a00a2
			public const int compat_control_corner_material = 2131361954;
			
			// aapt resource value: 0x7f0a007c
			public const int design_appbar_elevation = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int design_bottom_navigation_active_item_max_width = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int design_bottom_navigation_active_text_size = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int design_bottom_navigation_elevation = 2131361919;
			
			// aapt resource value: 0x7f0a0080
			public const int design_bottom_navigation_height = 2131361920;
			
			// aapt resource value: 0x7f0a0081
			public const int design_bottom_navigation_item_max_width = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int design_bottom_navigation_item_min_width = 2131361922;
			
			// aapt resource value: 0x7f0a0083
			public const int design_bottom_navigation_margin = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int design_bottom_navigation_shadow_height = 2131361924;
			
			// aapt resource value: 0x7f0a0085
			public const int design_bottom_navigation_text_size = 2131361925;
			
			// aapt resource value: 0x7f0a0086
			public const int design_bottom_sheet_modal_elevation = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int design_bottom_sheet_peek_height_min = 2131361927;
			
			// aapt resource value: 0x7f0a0088
			public const int design_fab_border_width = 2131361928;
			
			// aapt resource value: 0x7f0a0089
			public const int design_fab_elevation = 2131361929;
			
			// aapt resource value: 0x7f0a008a
			public const int design_fab_image_size = 2131361930;
			
			// aapt resource value: 0x7f0a008b
			public const int design_fab_size_mini = 2131361931;
			
			// aapt resource value: 0x7f0a008c
			public const int design_fab_size_normal = 2131361932;
			
			// aapt resource value: 0x7f0a008d
			public const int design_fab_translation_z_pressed = 2131361933;
			
			// aapt resource value: 0x7f0a008e
			public const int design_navigation_elevation = 2131361934;
			
			// aapt resource value: 0x7f0a008f
			public const int design_navigation_icon_padding = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int design_navigation_icon_size = 2131361936;
			
			// aapt resource value: 0x7f0a0074
			public const int design_navigation_max_width = 2131361908;
			
			// aapt resource value: 0x7f0a0091
			public const int design_navigation_padding_bottom = 2131361937;
			
			// aapt resource value: 0x7f0a0092
			public const int design_navigation_separator_vertical_padding = 2131361938;
			
			// aapt resource value: 0x7f0a0075
			public const int design_snackbar_action_inline_max_width = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int design_snackbar_background_corner_radius = 2131361910;
			
			// aapt resource value: 0x7f0a0093
			public const int design_snackbar_elevation = 2131361939;
			
			// aapt resource value: 0x7f0a0077
			public const int design_snackbar_extra_spacing_horizontal = 2131361911;
			
			// aapt resource value: 0x7f0a0078
			public const int design_snackbar_max_width = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int design_snackbar_min_width = 2131361913;
			
			// aapt resource value: 0x7f0a0094
			public const int design_snackbar_padding_horizontal = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int design_snackbar_padding_vertical = 2131361941;
			
			// aapt resource value: 0x7f0a007a
			public const int design_snackbar_padding_vertical_2lines = 2131361914;
			
			// aapt resource value: 0x7f0a0096
			public const int design_snackbar_text_size = 2131361942;
			
			// aapt resource value: 0x7f0a0097
			public const int design_tab_max_width = 2131361943;
			
			// aapt resource value: 0x7f0a007b
			public const int design_tab_scrollable_min_width = 2131361915;
			
			// aapt resource value: 0x7f0a0098
			public const int design_tab_text_size = 2131361944;
			
			// aapt resource value: 0x7f0a0099
			public const int design_tab_text_size_2line = 2131361945;
			
			// aapt resource value: 0x7f0a0063
			public const int disabled_alpha_material_dark = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int disabled_alpha_material_light = 2131361892;
			
			// aapt resource value: 0x7f0a0010
			public const int fastscroll_default_thickness = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int fastscroll_margin = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int fastscroll_minimum_range = 2131361810;
			
			// aapt resource value: 0x7f0a0065
			public const int highlight_alpha_material_colored = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int highlight_alpha_material_dark = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int highlight_alpha_material_light = 2131361895;
			
			// aapt resource value: 0x7f0a0068
			public const int hint_alpha_material_dark = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int hint_alpha_material_light = 2131361897;
			
			// aapt resource value: 0x7f0a006a
			public const int hint_pressed_alpha_material_dark = 2131361898;
			
			// aapt resource value: 0x7f0a006b
			public const int hint_pressed_alpha_material_light = 2131361899;
			
			// aapt resource value: 0x7f0a0013
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int item_touch_helper_swipe_escape_max_velocity = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int item_touch_helper_swipe_escape_velocity = 2131361813;
			
			// aapt resource value: 0x7f0a00a3
			public const int notification_action_icon_size = 2131361955;
			
			// aapt resource value: 0x7f0a00a4
			public const int notification_action_text_size = 2131361956;
			
			// aapt resource value: 0x7f0a00a5
			public const int notification_big_circle_margin = 2131361957;
			
			// aapt resource value: 0x7f0a009b
			public const int notification_content_margin_start = 2131361947;
			
			// aapt resource value: 0x7f0a00a6
			public const int notification_large_icon_height = 2131361958;
			
			// aapt resource value: 0x7f0a00a7
			public const int notification_large_icon_width = 2131361959;
			
			// aapt resource value: 0x7f0a009c
			public const int notification_main_column_padding_top = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int notification_media_narrow_margin = 2131361949;
			
			// aapt resource value: 0x7f0a00a8
			public const int notification_right_icon_size = 2131361960;
			
			// aapt resource value: 0x7f0a009a
			public const int notification_right_side_padding_top = 2131361946;
			
			// aapt resource value: 0x7f0a00a9
			public const int notification_small_icon_background_padding = 2131361961;
			
			// aapt resource value: 0x7f0a00aa
			public const int notification_small_icon_size_as_large = 2131361962;
			
			// aapt resource value: 0x7f0a00ab
			public const int notification_subtext_size = 2131361963;
			
			// aapt resource value: 0x7f0a00ac
			public const int notification_top_pad = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int notification_top_pad_large_text = 2131361965;
			
			// aapt resource value: 0x7f0a006c
			public const int tooltip_corner_radius = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int tooltip_horizontal_padding = 2131361901;
			
			// aapt resource value: 0x7f0a006e
			public const int tooltip_margin = 2131361902;
			
			// aapt resource value: 0x7f0a006f
			public const int tooltip_precise_anchor_extra_offset = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int tooltip_precise_anchor_threshold = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int tooltip_vertical_padding = 2131361905;
			
			// aapt resource value: 0x7f0a0072
			public const int tooltip_y_offset_non_touch = 2131361906;
			
			// aapt resource value: 0x7f0a0073
			public const int tooltip_y_offset_touch = 2131361907;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_cab_background_internal_bg = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_top_material = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_top_mtrl_alpha = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_control_background_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_dialog_material_background = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_edit_text_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_material = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_clear_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_go_search_api_material = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_overflow_material = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_share_mtrl_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_search_api_material = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_star_black_16dp = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_star_black_36dp = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_48dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_half_black_16dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_36dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_48dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_material = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_indicator_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_tick_mark_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_seekbar_track_material = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_mtrl_am_alpha = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_textfield_background_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_thumb_material = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_switch_track_mtrl_alpha = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_material = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_tab_indicator_mtrl_alpha = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_text_cursor_material = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_text_select_handle_left_mtrl_dark = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_text_select_handle_left_mtrl_light = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_text_select_handle_middle_mtrl_dark = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_text_select_handle_middle_mtrl_light = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_text_select_handle_right_mtrl_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_text_select_handle_right_mtrl_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_activated_mtrl_alpha = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_default_mtrl_alpha = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_default_mtrl_alpha = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_material = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_vector_test = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int avd_hide_password = 2130837587;
			
			// aapt resource value: 0x7f0200a6
			public const int avd_hide_password_1 = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int avd_hide_password_2 = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int avd_hide_password_3 = 2130837672;
			
			// aapt resource value: 0x7f020054
			public const int avd_show_password = 2130837588;
			
			// aapt resource value: 0x7f0200a9
			public const int avd_show_password_1 = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int avd_show_password_2 = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int avd_show_password_3 = 2130837675;
			
			// aapt resource value: 0x7f020055
			public const int com_facebook_auth_dialog_background = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int com_facebook_auth_dialog_cancel_background = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int com_facebook_auth_dialog_header_background = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int com_facebook_button_background = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int com_facebook_button_icon = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int com_facebook_button_icon_blue = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int com_facebook_button_icon_white = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int com_facebook_button_like_background = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int com_facebook_button_like_icon_selected = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int com_facebook_button_login_background = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int com_facebook_button_login_logo = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int com_facebook_button_login_silver_background = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int com_facebook_button_send_background = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int com_facebook_button_send_icon_blue = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int com_facebook_button_send_icon_white = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int com_facebook_close = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int com_facebook_favicon_blue = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int com_facebook_profile_picture_blank_portrait = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int com_facebook_profile_picture_blank_square = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int com_facebook_send_button_icon = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int com_facebook_tooltip_black_background = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int com_facebook_tooltip_black_bottomnub = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int com_facebook_tooltip_black_topnub = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int com_facebook_tooltip_black_xout = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int com_facebook_tooltip_blue_background = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int com_facebook_tooltip_blue_bottomnub = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int com_facebook_tooltip_blue_topnub = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int com_facebook_tooltip_blue_xout = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int common_full_open_on_phone = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int common_google_signin_btn_icon_dark = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int common_google_signin_btn_icon_dark_focused = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int common_google_signin_btn_icon_dark_normal = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int common_google_signin_btn_icon_disabled = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int common_google_signin_btn_icon_light = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int common_google_signin_btn_icon_light_focused = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int common_google_signin_btn_icon_light_normal = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int common_google_signin_btn_icon_light_normal_background = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int common_google_signin_btn_text_dark = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int common_google_signin_btn_text_dark_focused = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int common_google_signin_btn_text_dark_normal = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int common_google_signin_btn_text_dark_normal_background = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int common_google_signin_btn_text_disabled = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int common_google_signin_btn_text_light = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int common_google_signin_btn_text_light_focused = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int common_google_signin_btn_text_light_normal = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int common_google_signin_btn_text_light_normal_background = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int design_bottom_navigation_item_background = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int design_fab_background = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int design_ic_visibility = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int design_ic_visibility_off = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int design_password_eye = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int design_snackbar_background = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int googleg_disabled_color_18 = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int googleg_standard_color_18 = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int hockeyapp_btn_background = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int Icon = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int messenger_bubble_large_blue = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int messenger_bubble_large_white = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int messenger_bubble_small_blue = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int messenger_bubble_small_white = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int messenger_button_blue_bg_round = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int messenger_button_blue_bg_selector = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int messenger_button_send_round_shadow = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int messenger_button_white_bg_round = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int messenger_button_white_bg_selector = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int navigation_empty_icon = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int notification_action_background = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int notification_bg = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int notification_bg_low = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int notification_bg_low_normal = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int notification_bg_low_pressed = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int notification_bg_normal = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int notification_bg_normal_pressed = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int notification_icon_background = 2130837663;
			
			// aapt resource value: 0x7f0200a4
			public const int notification_template_icon_bg = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int notification_template_icon_low_bg = 2130837669;
			
			// aapt resource value: 0x7f0200a0
			public const int notification_tile_bg = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int notify_panel_notification_icon_bg = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int tooltip_frame_dark = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int tooltip_frame_light = 2130837667;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0b004a
			public const int ALT = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int CTRL = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int FUNCTION = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int META = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int SHIFT = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int SYM = 2131427407;
			
			// aapt resource value: 0x7f0b00d8
			public const int action0 = 2131427544;
			
			// aapt resource value: 0x7f0b008e
			public const int action_bar = 2131427470;
			
			// aapt resource value: 0x7f0b0001
			public const int action_bar_activity_content = 2131427329;
			
			// aapt resource value: 0x7f0b008d
			public const int action_bar_container = 2131427469;
			
			// aapt resource value: 0x7f0b0089
			public const int action_bar_root = 2131427465;
			
			// aapt resource value: 0x7f0b0002
			public const int action_bar_spinner = 2131427330;
			
			// aapt resource value: 0x7f0b006d
			public const int action_bar_subtitle = 2131427437;
			
			// aapt resource value: 0x7f0b006c
			public const int action_bar_title = 2131427436;
			
			// aapt resource value: 0x7f0b00d5
			public const int action_container = 2131427541;
			
			// aapt resource value: 0x7f0b008f
			public const int action_context_bar = 2131427471;
			
			// aapt resource value: 0x7f0b00dc
			public const int action_divider = 2131427548;
			
			// aapt resource value: 0x7f0b00d6
			public const int action_image = 2131427542;
			
			// aapt resource value: 0x7f0b0003
			public const int action_menu_divider = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int action_menu_presenter = 2131427332;
			
			// aapt resource value: 0x7f0b008b
			public const int action_mode_bar = 2131427467;
			
			// aapt resource value: 0x7f0b008a
			public const int action_mode_bar_stub = 2131427466;
			
			// aapt resource value: 0x7f0b006e
			public const int action_mode_close_button = 2131427438;
			
			// aapt resource value: 0x7f0b00d7
			public const int action_text = 2131427543;
			
			// aapt resource value: 0x7f0b00e5
			public const int actions = 2131427557;
			
			// aapt resource value: 0x7f0b006f
			public const int activity_chooser_view_content = 2131427439;
			
			// aapt resource value: 0x7f0b003f
			public const int @add = 2131427391;
			
			// aapt resource value: 0x7f0b001d
			public const int adjust_height = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int adjust_width = 2131427358;
			
			// aapt resource value: 0x7f0b0082
			public const int alertTitle = 2131427458;
			
			// aapt resource value: 0x7f0b0064
			public const int all = 2131427428;
			
			// aapt resource value: 0x7f0b0050
			public const int always = 2131427408;
			
			// aapt resource value: 0x7f0b0068
			public const int @async = 2131427432;
			
			// aapt resource value: 0x7f0b0023
			public const int auto = 2131427363;
			
			// aapt resource value: 0x7f0b0026
			public const int automatic = 2131427366;
			
			// aapt resource value: 0x7f0b0047
			public const int beginning = 2131427399;
			
			// aapt resource value: 0x7f0b0069
			public const int blocking = 2131427433;
			
			// aapt resource value: 0x7f0b0031
			public const int bottom = 2131427377;
			
			// aapt resource value: 0x7f0b002f
			public const int box_count = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int button = 2131427376;
			
			// aapt resource value: 0x7f0b0075
			public const int buttonPanel = 2131427445;
			
			// aapt resource value: 0x7f0b00c5
			public const int button_add_response = 2131427525;
			
			// aapt resource value: 0x7f0b00c0
			public const int button_attachment = 2131427520;
			
			// aapt resource value: 0x7f0b00ca
			public const int button_login = 2131427530;
			
			// aapt resource value: 0x7f0b00c6
			public const int button_refresh = 2131427526;
			
			// aapt resource value: 0x7f0b00c1
			public const int button_send = 2131427521;
			
			// aapt resource value: 0x7f0b00ce
			public const int button_update = 2131427534;
			
			// aapt resource value: 0x7f0b00d9
			public const int cancel_action = 2131427545;
			
			// aapt resource value: 0x7f0b00a1
			public const int cancel_button = 2131427489;
			
			// aapt resource value: 0x7f0b0034
			public const int center = 2131427380;
			
			// aapt resource value: 0x7f0b005a
			public const int center_horizontal = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int center_vertical = 2131427419;
			
			// aapt resource value: 0x7f0b0085
			public const int checkbox = 2131427461;
			
			// aapt resource value: 0x7f0b00e1
			public const int chronometer = 2131427553;
			
			// aapt resource value: 0x7f0b0060
			public const int clip_horizontal = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int clip_vertical = 2131427425;
			
			// aapt resource value: 0x7f0b0051
			public const int collapseActionView = 2131427409;
			
			// aapt resource value: 0x7f0b00a5
			public const int com_facebook_body_frame = 2131427493;
			
			// aapt resource value: 0x7f0b00a7
			public const int com_facebook_button_xout = 2131427495;
			
			// aapt resource value: 0x7f0b00a0
			public const int com_facebook_device_auth_instructions = 2131427488;
			
			// aapt resource value: 0x7f0b009d
			public const int com_facebook_fragment_container = 2131427485;
			
			// aapt resource value: 0x7f0b00a2
			public const int com_facebook_login_fragment_progress_bar = 2131427490;
			
			// aapt resource value: 0x7f0b00a3
			public const int com_facebook_smart_instructions_0 = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int com_facebook_smart_instructions_or = 2131427492;
			
			// aapt resource value: 0x7f0b00a9
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131427497;
			
			// aapt resource value: 0x7f0b00a8
			public const int com_facebook_tooltip_bubble_view_text_body = 2131427496;
			
			// aapt resource value: 0x7f0b00a6
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131427494;
			
			// aapt resource value: 0x7f0b009e
			public const int confirmation_code = 2131427486;
			
			// aapt resource value: 0x7f0b00ac
			public const int container = 2131427500;
			
			// aapt resource value: 0x7f0b0078
			public const int contentPanel = 2131427448;
			
			// aapt resource value: 0x7f0b00ad
			public const int coordinator = 2131427501;
			
			// aapt resource value: 0x7f0b007f
			public const int custom = 2131427455;
			
			// aapt resource value: 0x7f0b007e
			public const int customPanel = 2131427454;
			
			// aapt resource value: 0x7f0b0024
			public const int dark = 2131427364;
			
			// aapt resource value: 0x7f0b008c
			public const int decor_content_parent = 2131427468;
			
			// aapt resource value: 0x7f0b0072
			public const int default_activity_button = 2131427442;
			
			// aapt resource value: 0x7f0b00af
			public const int design_bottom_sheet = 2131427503;
			
			// aapt resource value: 0x7f0b00b6
			public const int design_menu_item_action_area = 2131427510;
			
			// aapt resource value: 0x7f0b00b5
			public const int design_menu_item_action_area_stub = 2131427509;
			
			// aapt resource value: 0x7f0b00b4
			public const int design_menu_item_text = 2131427508;
			
			// aapt resource value: 0x7f0b00b3
			public const int design_navigation_view = 2131427507;
			
			// aapt resource value: 0x7f0b0039
			public const int disableHome = 2131427385;
			
			// aapt resource value: 0x7f0b0027
			public const int display_always = 2131427367;
			
			// aapt resource value: 0x7f0b0090
			public const int edit_query = 2131427472;
			
			// aapt resource value: 0x7f0b0048
			public const int end = 2131427400;
			
			// aapt resource value: 0x7f0b00e7
			public const int end_padder = 2131427559;
			
			// aapt resource value: 0x7f0b0055
			public const int enterAlways = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int enterAlwaysCollapsed = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int exitUntilCollapsed = 2131427415;
			
			// aapt resource value: 0x7f0b0070
			public const int expand_activities_button = 2131427440;
			
			// aapt resource value: 0x7f0b0084
			public const int expanded_menu = 2131427460;
			
			// aapt resource value: 0x7f0b0062
			public const int fill = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int fill_horizontal = 2131427427;
			
			// aapt resource value: 0x7f0b005c
			public const int fill_vertical = 2131427420;
			
			// aapt resource value: 0x7f0b0066
			public const int @fixed = 2131427430;
			
			// aapt resource value: 0x7f0b006a
			public const int forever = 2131427434;
			
			// aapt resource value: 0x7f0b000a
			public const int ghost_view = 2131427338;
			
			// aapt resource value: 0x7f0b0005
			public const int home = 2131427333;
			
			// aapt resource value: 0x7f0b003a
			public const int homeAsUp = 2131427386;
			
			// aapt resource value: 0x7f0b0074
			public const int icon = 2131427444;
			
			// aapt resource value: 0x7f0b00e6
			public const int icon_group = 2131427558;
			
			// aapt resource value: 0x7f0b0020
			public const int icon_only = 2131427360;
			
			// aapt resource value: 0x7f0b0052
			public const int ifRoom = 2131427410;
			
			// aapt resource value: 0x7f0b0071
			public const int image = 2131427441;
			
			// aapt resource value: 0x7f0b00e2
			public const int info = 2131427554;
			
			// aapt resource value: 0x7f0b0032
			public const int inline = 2131427378;
			
			// aapt resource value: 0x7f0b00bc
			public const int input_email = 2131427516;
			
			// aapt resource value: 0x7f0b00be
			public const int input_message = 2131427518;
			
			// aapt resource value: 0x7f0b00bb
			public const int input_name = 2131427515;
			
			// aapt resource value: 0x7f0b00c9
			public const int input_password = 2131427529;
			
			// aapt resource value: 0x7f0b00bd
			public const int input_subject = 2131427517;
			
			// aapt resource value: 0x7f0b006b
			public const int italic = 2131427435;
			
			// aapt resource value: 0x7f0b0000
			public const int item_touch_helper_previous_elevation = 2131427328;
			
			// aapt resource value: 0x7f0b00d0
			public const int label_author = 2131427536;
			
			// aapt resource value: 0x7f0b00d1
			public const int label_date = 2131427537;
			
			// aapt resource value: 0x7f0b00c3
			public const int label_last_updated = 2131427523;
			
			// aapt resource value: 0x7f0b00b8
			public const int label_message = 2131427512;
			
			// aapt resource value: 0x7f0b00d2
			public const int label_text = 2131427538;
			
			// aapt resource value: 0x7f0b00cc
			public const int label_title = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int label_version = 2131427533;
			
			// aapt resource value: 0x7f0b0029
			public const int large = 2131427369;
			
			// aapt resource value: 0x7f0b00ab
			public const int largeLabel = 2131427499;
			
			// aapt resource value: 0x7f0b0035
			public const int left = 2131427381;
			
			// aapt resource value: 0x7f0b0025
			public const int light = 2131427365;
			
			// aapt resource value: 0x7f0b0017
			public const int line1 = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int line3 = 2131427352;
			
			// aapt resource value: 0x7f0b0037
			public const int listMode = 2131427383;
			
			// aapt resource value: 0x7f0b00d3
			public const int list_attachments = 2131427539;
			
			// aapt resource value: 0x7f0b00c7
			public const int list_feedback_messages = 2131427527;
			
			// aapt resource value: 0x7f0b0073
			public const int list_item = 2131427443;
			
			// aapt resource value: 0x7f0b00ea
			public const int masked = 2131427562;
			
			// aapt resource value: 0x7f0b00db
			public const int media_actions = 2131427547;
			
			// aapt resource value: 0x7f0b00e8
			public const int message = 2131427560;
			
			// aapt resource value: 0x7f0b00d4
			public const int messenger_send_button = 2131427540;
			
			// aapt resource value: 0x7f0b0049
			public const int middle = 2131427401;
			
			// aapt resource value: 0x7f0b0065
			public const int mini = 2131427429;
			
			// aapt resource value: 0x7f0b0040
			public const int multiply = 2131427392;
			
			// aapt resource value: 0x7f0b00b2
			public const int navigation_header_container = 2131427506;
			
			// aapt resource value: 0x7f0b0053
			public const int never = 2131427411;
			
			// aapt resource value: 0x7f0b0028
			public const int never_display = 2131427368;
			
			// aapt resource value: 0x7f0b001f
			public const int none = 2131427359;
			
			// aapt resource value: 0x7f0b002a
			public const int normal = 2131427370;
			
			// aapt resource value: 0x7f0b00e4
			public const int notification_background = 2131427556;
			
			// aapt resource value: 0x7f0b00de
			public const int notification_main_column = 2131427550;
			
			// aapt resource value: 0x7f0b00dd
			public const int notification_main_column_container = 2131427549;
			
			// aapt resource value: 0x7f0b002c
			public const int open_graph = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int page = 2131427373;
			
			// aapt resource value: 0x7f0b005e
			public const int parallax = 2131427422;
			
			// aapt resource value: 0x7f0b0077
			public const int parentPanel = 2131427447;
			
			// aapt resource value: 0x7f0b000b
			public const int parent_matrix = 2131427339;
			
			// aapt resource value: 0x7f0b005f
			public const int pin = 2131427423;
			
			// aapt resource value: 0x7f0b009f
			public const int progress_bar = 2131427487;
			
			// aapt resource value: 0x7f0b0006
			public const int progress_circular = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int progress_horizontal = 2131427335;
			
			// aapt resource value: 0x7f0b0087
			public const int radio = 2131427463;
			
			// aapt resource value: 0x7f0b0036
			public const int right = 2131427382;
			
			// aapt resource value: 0x7f0b00e3
			public const int right_icon = 2131427555;
			
			// aapt resource value: 0x7f0b00df
			public const int right_side = 2131427551;
			
			// aapt resource value: 0x7f0b000c
			public const int save_image_matrix = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int save_non_transition_alpha = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int save_scale_type = 2131427342;
			
			// aapt resource value: 0x7f0b0041
			public const int screen = 2131427393;
			
			// aapt resource value: 0x7f0b0058
			public const int scroll = 2131427416;
			
			// aapt resource value: 0x7f0b007d
			public const int scrollIndicatorDown = 2131427453;
			
			// aapt resource value: 0x7f0b0079
			public const int scrollIndicatorUp = 2131427449;
			
			// aapt resource value: 0x7f0b007a
			public const int scrollView = 2131427450;
			
			// aapt resource value: 0x7f0b0067
			public const int scrollable = 2131427431;
			
			// aapt resource value: 0x7f0b0092
			public const int search_badge = 2131427474;
			
			// aapt resource value: 0x7f0b0091
			public const int search_bar = 2131427473;
			
			// aapt resource value: 0x7f0b0093
			public const int search_button = 2131427475;
			
			// aapt resource value: 0x7f0b0098
			public const int search_close_btn = 2131427480;
			
			// aapt resource value: 0x7f0b0094
			public const int search_edit_frame = 2131427476;
			
			// aapt resource value: 0x7f0b009a
			public const int search_go_btn = 2131427482;
			
			// aapt resource value: 0x7f0b0095
			public const int search_mag_icon = 2131427477;
			
			// aapt resource value: 0x7f0b0096
			public const int search_plate = 2131427478;
			
			// aapt resource value: 0x7f0b0097
			public const int search_src_text = 2131427479;
			
			// aapt resource value: 0x7f0b009b
			public const int search_voice_btn = 2131427483;
			
			// aapt resource value: 0x7f0b009c
			public const int select_dialog_listview = 2131427484;
			
			// aapt resource value: 0x7f0b0086
			public const int shortcut = 2131427462;
			
			// aapt resource value: 0x7f0b003b
			public const int showCustom = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int showHome = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int showTitle = 2131427389;
			
			// aapt resource value: 0x7f0b002b
			public const int small = 2131427371;
			
			// aapt resource value: 0x7f0b00aa
			public const int smallLabel = 2131427498;
			
			// aapt resource value: 0x7f0b00b1
			public const int snackbar_action = 2131427505;
			
			// aapt resource value: 0x7f0b00b0
			public const int snackbar_text = 2131427504;
			
			// aapt resource value: 0x7f0b0059
			public const int snap = 2131427417;
			
			// aapt resource value: 0x7f0b0076
			public const int spacer = 2131427446;
			
			// aapt resource value: 0x7f0b0008
			public const int split_action_bar = 2131427336;
			
			// aapt resource value: 0x7f0b0042
			public const int src_atop = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int src_in = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int src_over = 2131427396;
			
			// aapt resource value: 0x7f0b0021
			public const int standard = 2131427361;
			
			// aapt resource value: 0x7f0b005d
			public const int start = 2131427421;
			
			// aapt resource value: 0x7f0b00da
			public const int status_bar_latest_event_content = 2131427546;
			
			// aapt resource value: 0x7f0b0088
			public const int submenuarrow = 2131427464;
			
			// aapt resource value: 0x7f0b0099
			public const int submit_area = 2131427481;
			
			// aapt resource value: 0x7f0b0038
			public const int tabMode = 2131427384;
			
			// aapt resource value: 0x7f0b0019
			public const int tag_transition_group = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int text = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int text2 = 2131427355;
			
			// aapt resource value: 0x7f0b007c
			public const int textSpacerNoButtons = 2131427452;
			
			// aapt resource value: 0x7f0b007b
			public const int textSpacerNoTitle = 2131427451;
			
			// aapt resource value: 0x7f0b00c8
			public const int text_headline = 2131427528;
			
			// aapt resource value: 0x7f0b00b7
			public const int text_input_password_toggle = 2131427511;
			
			// aapt resource value: 0x7f0b0014
			public const int textinput_counter = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int textinput_error = 2131427349;
			
			// aapt resource value: 0x7f0b00e0
			public const int time = 2131427552;
			
			// aapt resource value: 0x7f0b001c
			public const int title = 2131427356;
			
			// aapt resource value: 0x7f0b0083
			public const int titleDividerNoCustom = 2131427459;
			
			// aapt resource value: 0x7f0b0081
			public const int title_template = 2131427457;
			
			// aapt resource value: 0x7f0b0033
			public const int top = 2131427379;
			
			// aapt resource value: 0x7f0b0080
			public const int topPanel = 2131427456;
			
			// aapt resource value: 0x7f0b00ae
			public const int touch_outside = 2131427502;
			
			// aapt resource value: 0x7f0b000f
			public const int transition_current_scene = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int transition_layout_save = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int transition_position = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int transition_scene_layoutid_cache = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int transition_transform = 2131427347;
			
			// aapt resource value: 0x7f0b0045
			public const int uniform = 2131427397;
			
			// aapt resource value: 0x7f0b002e
			public const int unknown = 2131427374;
			
			// aapt resource value: 0x7f0b0009
			public const int up = 2131427337;
			
			// aapt resource value: 0x7f0b003e
			public const int useLogo = 2131427390;
			
			// aapt resource value: 0x7f0b00cb
			public const int view_header = 2131427531;
			
			// aapt resource value: 0x7f0b0016
			public const int view_offset_helper = 2131427350;
			
			// aapt resource value: 0x7f0b00e9
			public const int visible = 2131427561;
			
			// aapt resource value: 0x7f0b00cf
			public const int web_update_details = 2131427535;
			
			// aapt resource value: 0x7f0b0022
			public const int wide = 2131427362;
			
			// aapt resource value: 0x7f0b0054
			public const int withText = 2131427412;
			
			// aapt resource value: 0x7f0b0046
			public const int wrap_content = 2131427398;
			
			// aapt resource value: 0x7f0b00bf
			public const int wrapper_attachments = 2131427519;
			
			// aapt resource value: 0x7f0b00ba
			public const int wrapper_feedback = 2131427514;
			
			// aapt resource value: 0x7f0b00b9
			public const int wrapper_feedback_scroll = 2131427513;
			
			// aapt resource value: 0x7f0b00c2
			public const int wrapper_messages = 2131427522;
			
			// aapt resource value: 0x7f0b00c4
			public const int wrapper_messages_buttons = 2131427524;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
	}
}
#pragma warning restore 1591
