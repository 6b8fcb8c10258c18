#pragma warning disable 1591

namespace PixelDice {
	
	
	public partial class Resource {
		public partial class Style {
			
			public const int AlertDialog_AppCompat = 2131165365;
			
			public const int AlertDialog_AppCompat_Light = 2131165366;
			
			public const int Animation_AppCompat_Dialog = 2131165367;
			
			public const int Animation_AppCompat_DropDownUp = 2131165368;
			
			public const int Animation_AppCompat_Tooltip = 2131165369;
			
			public const int Animation_Design_BottomSheetDialog = 2131165567;
			
			public const int Base_AlertDialog_AppCompat = 2131165370;
			
			public const int Base_AlertDialog_AppCompat_Light = 2131165371;
			
			public const int Base_Animation_AppCompat_Dialog = 2131165372;
			
			public const int Base_Animation_AppCompat_DropDownUp = 2131165373;
			
			public const int Base_Animation_AppCompat_Tooltip = 2131165374;
			
			public const int Base_CardView = 2131165213;
			
			public const int Base_DialogWindowTitle_AppCompat = 2131165375;
			
			public const int Base_DialogWindowTitleBackground_AppCompat = 2131165376;
			
			public const int Base_TextAppearance_AppCompat = 2131165273;
			
			public const int Base_TextAppearance_AppCompat_Body1 = 2131165274;
			
			public const int Base_TextAppearance_AppCompat_Body2 = 2131165275;
			
			public const int Base_TextAppearance_AppCompat_Button = 2131165255;
			
			public const int Base_TextAppearance_AppCompat_Caption = 2131165276;
			
			public const int Base_TextAppearance_AppCompat_Display1 = 2131165277;
			
			public const int Base_TextAppearance_AppCompat_Display2 = 2131165278;
			
			public const int Base_TextAppearance_AppCompat_Display3 = 2131165279;
			
			public const int Base_TextAppearance_AppCompat_Display4 = 2131165280;
			
			public const int Base_TextAppearance_AppCompat_Headline = 2131165281;
			
			public const int Base_TextAppearance_AppCompat_Inverse = 2131165227;
			
			public const int Base_TextAppearance_AppCompat_Large = 2131165282;
			
			public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131165228;
			
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131165283;
			
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131165284;
			
			public const int Base_TextAppearance_AppCompat_Medium = 2131165285;
			
			public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131165229;
			
			public const int Base_TextAppearance_AppCompat_Menu = 2131165286;
			
			public const int Base_TextAppearance_AppCompat_SearchResult = 2131165377;
			
			public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131165287;
			
			public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131165288;
			
			public const int Base_TextAppearance_AppCompat_Small = 2131165289;
			
			public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131165230;
			
			public const int Base_TextAppearance_AppCompat_Subhead = 2131165290;
			
			public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131165231;
			
			public const int Base_TextAppearance_AppCompat_Title = 2131165291;
			
			public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131165232;
			
			public const int Base_TextAppearance_AppCompat_Tooltip = 2131165378;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131165350;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131165292;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131165293;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131165294;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131165295;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131165296;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131165297;
			
			public const int Base_TextAppearance_AppCompat_Widget_Button = 2131165298;
			
			public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131165357;
			
			public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2131165358;
			
			public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131165351;
			
			public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131165379;
			
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131165299;
			
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131165300;
			
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131165301;
			
			public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131165302;
			
			public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131165303;
			
			public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131165380;
			
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131165304;
			
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131165305;
			
			public const int Base_Theme_AppCompat = 2131165306;
			
			public const int Base_Theme_AppCompat_CompactMenu = 2131165381;
			
			public const int Base_Theme_AppCompat_Dialog = 2131165233;
			
			public const int Base_Theme_AppCompat_Dialog_Alert = 2131165234;
			
			public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131165382;
			
			public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131165235;
			
			public const int Base_Theme_AppCompat_DialogWhenLarge = 2131165217;
			
			public const int Base_Theme_AppCompat_Light = 2131165307;
			
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131165383;
			
			public const int Base_Theme_AppCompat_Light_Dialog = 2131165236;
			
			public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131165237;
			
			public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131165384;
			
			public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131165238;
			
			public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131165218;
			
			public const int Base_ThemeOverlay_AppCompat = 2131165385;
			
			public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131165386;
			
			public const int Base_ThemeOverlay_AppCompat_Dark = 2131165387;
			
			public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131165388;
			
			public const int Base_ThemeOverlay_AppCompat_Dialog = 2131165239;
			
			public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2131165240;
			
			public const int Base_ThemeOverlay_AppCompat_Light = 2131165389;
			
			public const int Base_V11_Theme_AppCompat_Dialog = 2131165241;
			
			public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131165242;
			
			public const int Base_V11_ThemeOverlay_AppCompat_Dialog = 2131165243;
			
			public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131165251;
			
			public const int Base_V12_Widget_AppCompat_EditText = 2131165252;
			
			public const int Base_V14_Widget_Design_AppBarLayout = 2131165568;
			
			public const int Base_V21_Theme_AppCompat = 2131165308;
			
			public const int Base_V21_Theme_AppCompat_Dialog = 2131165309;
			
			public const int Base_V21_Theme_AppCompat_Light = 2131165310;
			
			public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131165311;
			
			public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2131165312;
			
			public const int Base_V21_Widget_Design_AppBarLayout = 2131165564;
			
			public const int Base_V22_Theme_AppCompat = 2131165348;
			
			public const int Base_V22_Theme_AppCompat_Light = 2131165349;
			
			public const int Base_V23_Theme_AppCompat = 2131165352;
			
			public const int Base_V23_Theme_AppCompat_Light = 2131165353;
			
			public const int Base_V26_Theme_AppCompat = 2131165361;
			
			public const int Base_V26_Theme_AppCompat_Light = 2131165362;
			
			public const int Base_V26_Widget_AppCompat_Toolbar = 2131165363;
			
			public const int Base_V26_Widget_Design_AppBarLayout = 2131165566;
			
			public const int Base_V7_Theme_AppCompat = 2131165390;
			
			public const int Base_V7_Theme_AppCompat_Dialog = 2131165391;
			
			public const int Base_V7_Theme_AppCompat_Light = 2131165392;
			
			public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131165393;
			
			public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2131165394;
			
			public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131165395;
			
			public const int Base_V7_Widget_AppCompat_EditText = 2131165396;
			
			public const int Base_V7_Widget_AppCompat_Toolbar = 2131165397;
			
			public const int Base_Widget_AppCompat_ActionBar = 2131165398;
			
			public const int Base_Widget_AppCompat_ActionBar_Solid = 2131165399;
			
			public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131165400;
			
			public const int Base_Widget_AppCompat_ActionBar_TabText = 2131165313;
			
			public const int Base_Widget_AppCompat_ActionBar_TabView = 2131165314;
			
			public const int Base_Widget_AppCompat_ActionButton = 2131165315;
			
			public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131165316;
			
			public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131165317;
			
			public const int Base_Widget_AppCompat_ActionMode = 2131165401;
			
			public const int Base_Widget_AppCompat_ActivityChooserView = 2131165402;
			
			public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131165253;
			
			public const int Base_Widget_AppCompat_Button = 2131165318;
			
			public const int Base_Widget_AppCompat_Button_Borderless = 2131165319;
			
			public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131165320;
			
			public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131165403;
			
			public const int Base_Widget_AppCompat_Button_Colored = 2131165354;
			
			public const int Base_Widget_AppCompat_Button_Small = 2131165321;
			
			public const int Base_Widget_AppCompat_ButtonBar = 2131165322;
			
			public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131165404;
			
			public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131165323;
			
			public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131165324;
			
			public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131165405;
			
			public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131165216;
			
			public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131165406;
			
			public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131165325;
			
			public const int Base_Widget_AppCompat_EditText = 2131165254;
			
			public const int Base_Widget_AppCompat_ImageButton = 2131165326;
			
			public const int Base_Widget_AppCompat_Light_ActionBar = 2131165407;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131165408;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131165409;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131165327;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131165328;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131165329;
			
			public const int Base_Widget_AppCompat_Light_PopupMenu = 2131165330;
			
			public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131165331;
			
			public const int Base_Widget_AppCompat_ListMenuView = 2131165410;
			
			public const int Base_Widget_AppCompat_ListPopupWindow = 2131165332;
			
			public const int Base_Widget_AppCompat_ListView = 2131165333;
			
			public const int Base_Widget_AppCompat_ListView_DropDown = 2131165334;
			
			public const int Base_Widget_AppCompat_ListView_Menu = 2131165335;
			
			public const int Base_Widget_AppCompat_PopupMenu = 2131165336;
			
			public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131165337;
			
			public const int Base_Widget_AppCompat_PopupWindow = 2131165411;
			
			public const int Base_Widget_AppCompat_ProgressBar = 2131165244;
			
			public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131165245;
			
			public const int Base_Widget_AppCompat_RatingBar = 2131165338;
			
			public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131165355;
			
			public const int Base_Widget_AppCompat_RatingBar_Small = 2131165356;
			
			public const int Base_Widget_AppCompat_SearchView = 2131165412;
			
			public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131165413;
			
			public const int Base_Widget_AppCompat_SeekBar = 2131165339;
			
			public const int Base_Widget_AppCompat_SeekBar_Discrete = 2131165414;
			
			public const int Base_Widget_AppCompat_Spinner = 2131165340;
			
			public const int Base_Widget_AppCompat_Spinner_Underlined = 2131165219;
			
			public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131165341;
			
			public const int Base_Widget_AppCompat_Toolbar = 2131165364;
			
			public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131165342;
			
			public const int Base_Widget_Design_AppBarLayout = 2131165565;
			
			public const int Base_Widget_Design_TabLayout = 2131165569;
			
			public const int CardView = 2131165212;
			
			public const int CardView_Dark = 2131165214;
			
			public const int CardView_Light = 2131165215;
			
			public const int HockeyApp_ButtonStyle = 2131165185;
			
			public const int HockeyApp_EditTextStyle = 2131165186;
			
			public const int HockeyApp_SingleLineInputStyle = 2131165187;
			
			public const int MessengerButton = 2131165190;
			
			public const int MessengerButton_Blue = 2131165191;
			
			public const int MessengerButton_Blue_Large = 2131165192;
			
			public const int MessengerButton_Blue_Small = 2131165193;
			
			public const int MessengerButton_White = 2131165194;
			
			public const int MessengerButton_White_Large = 2131165195;
			
			public const int MessengerButton_White_Small = 2131165196;
			
			public const int MessengerButtonText = 2131165197;
			
			public const int MessengerButtonText_Blue = 2131165198;
			
			public const int MessengerButtonText_Blue_Large = 2131165199;
			
			public const int MessengerButtonText_Blue_Small = 2131165200;
			
			public const int MessengerButtonText_White = 2131165201;
			
			public const int MessengerButtonText_White_Large = 2131165202;
			
			public const int MessengerButtonText_White_Small = 2131165203;
			
			public const int Platform_AppCompat = 2131165246;
			
			public const int Platform_AppCompat_Light = 2131165247;
			
			public const int Platform_ThemeOverlay_AppCompat = 2131165343;
			
			public const int Platform_ThemeOverlay_AppCompat_Dark = 2131165344;
			
			public const int Platform_ThemeOverlay_AppCompat_Light = 2131165345;
			
			public const int Platform_V11_AppCompat = 2131165248;
			
			public const int Platform_V11_AppCompat_Light = 2131165249;
			
			public const int Platform_V14_AppCompat = 2131165256;
			
			public const int Platform_V14_AppCompat_Light = 2131165257;
			
			public const int Platform_V21_AppCompat = 2131165346;
			
			public const int Platform_V21_AppCompat_Light = 2131165347;
			
			public const int Platform_V25_AppCompat = 2131165359;
			
			public const int Platform_V25_AppCompat_Light = 2131165360;
			
			public const int Platform_Widget_AppCompat_Spinner = 2131165250;
			
			public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131165259;
			
			public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131165260;
			
			public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131165261;
			
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131165262;
			
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131165263;
			
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131165264;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131165265;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131165266;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131165267;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131165268;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131165269;
			
			public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131165270;
			
			public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131165271;
			
			public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131165272;
			
			public const int TextAppearance_AppCompat = 2131165415;
			
			public const int TextAppearance_AppCompat_Body1 = 2131165416;
			
			public const int TextAppearance_AppCompat_Body2 = 2131165417;
			
			public const int TextAppearance_AppCompat_Button = 2131165418;
			
			public const int TextAppearance_AppCompat_Caption = 2131165419;
			
			public const int TextAppearance_AppCompat_Display1 = 2131165420;
			
			public const int TextAppearance_AppCompat_Display2 = 2131165421;
			
			public const int TextAppearance_AppCompat_Display3 = 2131165422;
			
			public const int TextAppearance_AppCompat_Display4 = 2131165423;
			
			public const int TextAppearance_AppCompat_Headline = 2131165424;
			
			public const int TextAppearance_AppCompat_Inverse = 2131165425;
			
			public const int TextAppearance_AppCompat_Large = 2131165426;
			
			public const int TextAppearance_AppCompat_Large_Inverse = 2131165427;
			
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131165428;
			
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131165429;
			
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131165430;
			
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131165431;
			
			public const int TextAppearance_AppCompat_Medium = 2131165432;
			
			public const int TextAppearance_AppCompat_Medium_Inverse = 2131165433;
			
			public const int TextAppearance_AppCompat_Menu = 2131165434;
			
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131165435;
			
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131165436;
			
			public const int TextAppearance_AppCompat_Small = 2131165437;
			
			public const int TextAppearance_AppCompat_Small_Inverse = 2131165438;
			
			public const int TextAppearance_AppCompat_Subhead = 2131165439;
			
			public const int TextAppearance_AppCompat_Subhead_Inverse = 2131165440;
			
			public const int TextAppearance_AppCompat_Title = 2131165441;
			
			public const int TextAppearance_AppCompat_Title_Inverse = 2131165442;
			
			public const int TextAppearance_AppCompat_Tooltip = 2131165258;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131165443;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131165444;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131165445;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131165446;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131165447;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131165448;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131165449;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131165450;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131165451;
			
			public const int TextAppearance_AppCompat_Widget_Button = 2131165452;
			
			public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131165453;
			
			public const int TextAppearance_AppCompat_Widget_Button_Colored = 2131165454;
			
			public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131165455;
			
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131165456;
			
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131165457;
			
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131165458;
			
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131165459;
			
			public const int TextAppearance_AppCompat_Widget_Switch = 2131165460;
			
			public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131165461;
			
			public const int TextAppearance_Compat_Notification = 2131165593;
			
			public const int TextAppearance_Compat_Notification_Info = 2131165594;
			
			public const int TextAppearance_Compat_Notification_Info_Media = 2131165558;
			
			public const int TextAppearance_Compat_Notification_Line2 = 2131165599;
			
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131165562;
			
			public const int TextAppearance_Compat_Notification_Media = 2131165559;
			
			public const int TextAppearance_Compat_Notification_Time = 2131165595;
			
			public const int TextAppearance_Compat_Notification_Time_Media = 2131165560;
			
			public const int TextAppearance_Compat_Notification_Title = 2131165596;
			
			public const int TextAppearance_Compat_Notification_Title_Media = 2131165561;
			
			public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131165570;
			
			public const int TextAppearance_Design_Counter = 2131165571;
			
			public const int TextAppearance_Design_Counter_Overflow = 2131165572;
			
			public const int TextAppearance_Design_Error = 2131165573;
			
			public const int TextAppearance_Design_Hint = 2131165574;
			
			public const int TextAppearance_Design_Snackbar_Message = 2131165575;
			
			public const int TextAppearance_Design_Tab = 2131165576;
			
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131165462;
			
			public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131165463;
			
			public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131165464;
			
			public const int Theme_AppCompat = 2131165465;
			
			public const int Theme_AppCompat_CompactMenu = 2131165466;
			
			public const int Theme_AppCompat_DayNight = 2131165220;
			
			public const int Theme_AppCompat_DayNight_DarkActionBar = 2131165221;
			
			public const int Theme_AppCompat_DayNight_Dialog = 2131165222;
			
			public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131165223;
			
			public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131165224;
			
			public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131165225;
			
			public const int Theme_AppCompat_DayNight_NoActionBar = 2131165226;
			
			public const int Theme_AppCompat_Dialog = 2131165467;
			
			public const int Theme_AppCompat_Dialog_Alert = 2131165468;
			
			public const int Theme_AppCompat_Dialog_MinWidth = 2131165469;
			
			public const int Theme_AppCompat_DialogWhenLarge = 2131165470;
			
			public const int Theme_AppCompat_Light = 2131165471;
			
			public const int Theme_AppCompat_Light_DarkActionBar = 2131165472;
			
			public const int Theme_AppCompat_Light_Dialog = 2131165473;
			
			public const int Theme_AppCompat_Light_Dialog_Alert = 2131165474;
			
			public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131165475;
			
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131165476;
			
			public const int Theme_AppCompat_Light_NoActionBar = 2131165477;
			
			public const int Theme_AppCompat_NoActionBar = 2131165478;
			
			public const int Theme_Design = 2131165577;
			
			public const int Theme_Design_BottomSheetDialog = 2131165578;
			
			public const int Theme_Design_Light = 2131165579;
			
			public const int Theme_Design_Light_BottomSheetDialog = 2131165580;
			
			public const int Theme_Design_Light_NoActionBar = 2131165581;
			
			public const int Theme_Design_NoActionBar = 2131165582;
			
			public const int Theme_IAPTheme = 2131165184;
			
			public const int ThemeOverlay_AppCompat = 2131165479;
			
			public const int ThemeOverlay_AppCompat_ActionBar = 2131165480;
			
			public const int ThemeOverlay_AppCompat_Dark = 2131165481;
			
			public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131165482;
			
			public const int ThemeOverlay_AppCompat_Dialog = 2131165483;
			
			public const int ThemeOverlay_AppCompat_Dialog_Alert = 2131165484;
			
			public const int ThemeOverlay_AppCompat_Light = 2131165485;
			
			public const int Widget_AppCompat_ActionBar = 2131165486;
			
			public const int Widget_AppCompat_ActionBar_Solid = 2131165487;
			
			public const int Widget_AppCompat_ActionBar_TabBar = 2131165488;
			
			public const int Widget_AppCompat_ActionBar_TabText = 2131165489;
			
			public const int Widget_AppCompat_ActionBar_TabView = 2131165490;
			
			public const int Widget_AppCompat_ActionButton = 2131165491;
			
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131165492;
			
			public const int Widget_AppCompat_ActionButton_Overflow = 2131165493;
			
			public const int Widget_AppCompat_ActionMode = 2131165494;
			
			public const int Widget_AppCompat_ActivityChooserView = 2131165495;
			
			public const int Widget_AppCompat_AutoCompleteTextView = 2131165496;
			
			public const int Widget_AppCompat_Button = 2131165497;
			
			public const int Widget_AppCompat_Button_Borderless = 2131165498;
			
			public const int Widget_AppCompat_Button_Borderless_Colored = 2131165499;
			
			public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131165500;
			
			public const int Widget_AppCompat_Button_Colored = 2131165501;
			
			public const int Widget_AppCompat_Button_Small = 2131165502;
			
			public const int Widget_AppCompat_ButtonBar = 2131165503;
			
			public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131165504;
			
			public const int Widget_AppCompat_CompoundButton_CheckBox = 2131165505;
			
			public const int Widget_AppCompat_CompoundButton_RadioButton = 2131165506;
			
			public const int Widget_AppCompat_CompoundButton_Switch = 2131165507;
			
			public const int Widget_AppCompat_DrawerArrowToggle = 2131165508;
			
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131165509;
			
			public const int Widget_AppCompat_EditText = 2131165510;
			
			public const int Widget_AppCompat_ImageButton = 2131165511;
			
			public const int Widget_AppCompat_Light_ActionBar = 2131165512;
			
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131165513;
			
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131165514;
			
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131165515;
			
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131165516;
			
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131165517;
			
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131165518;
			
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131165519;
			
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131165520;
			
			public const int Widget_AppCompat_Light_ActionButton = 2131165521;
			
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131165522;
			
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131165523;
			
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131165524;
			
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131165525;
			
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131165526;
			
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131165527;
			
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131165528;
			
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131165529;
			
			public const int Widget_AppCompat_Light_PopupMenu = 2131165530;
			
			public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131165531;
			
			public const int Widget_AppCompat_Light_SearchView = 2131165532;
			
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131165533;
			
			public const int Widget_AppCompat_ListMenuView = 2131165534;
			
			public const int Widget_AppCompat_ListPopupWindow = 2131165535;
			
			public const int Widget_AppCompat_ListView = 2131165536;
			
			public const int Widget_AppCompat_ListView_DropDown = 2131165537;
			
			public const int Widget_AppCompat_ListView_Menu = 2131165538;
			
			public const int Widget_AppCompat_PopupMenu = 2131165539;
			
			public const int Widget_AppCompat_PopupMenu_Overflow = 2131165540;
			
			public const int Widget_AppCompat_PopupWindow = 2131165541;
			
			public const int Widget_AppCompat_ProgressBar = 2131165542;
			
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131165543;
			
			public const int Widget_AppCompat_RatingBar = 2131165544;
			
			public const int Widget_AppCompat_RatingBar_Indicator = 2131165545;
			
			public const int Widget_AppCompat_RatingBar_Small = 2131165546;
			
			public const int Widget_AppCompat_SearchView = 2131165547;
			
			public const int Widget_AppCompat_SearchView_ActionBar = 2131165548;
			
			public const int Widget_AppCompat_SeekBar = 2131165549;
			
			public const int Widget_AppCompat_SeekBar_Discrete = 2131165550;
			
			public const int Widget_AppCompat_Spinner = 2131165551;
			
			public const int Widget_AppCompat_Spinner_DropDown = 2131165552;
			
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131165553;
			
			public const int Widget_AppCompat_Spinner_Underlined = 2131165554;
			
			public const int Widget_AppCompat_TextView_SpinnerItem = 2131165555;
			
			public const int Widget_AppCompat_Toolbar = 2131165556;
			
			public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131165557;
			
			public const int Widget_Compat_NotificationActionContainer = 2131165597;
			
			public const int Widget_Compat_NotificationActionText = 2131165598;
			
			public const int Widget_Design_AppBarLayout = 2131165583;
			
			public const int Widget_Design_BottomNavigationView = 2131165584;
			
			public const int Widget_Design_BottomSheet_Modal = 2131165585;
			
			public const int Widget_Design_CollapsingToolbar = 2131165586;
			
			public const int Widget_Design_CoordinatorLayout = 2131165587;
			
			public const int Widget_Design_FloatingActionButton = 2131165588;
			
			public const int Widget_Design_NavigationView = 2131165589;
			
			public const int Widget_Design_ScrimInsetsFrameLayout = 2131165590;
			
			public const int Widget_Design_Snackbar = 2131165591;
			
			public const int Widget_Design_TabLayout = 2131165563;
			
			public const int Widget_Design_TextInputLayout = 2131165592;
			
			public const int com_facebook_activity_theme = 2131165207;
			
			public const int com_facebook_auth_dialog = 2131165208;
			
			public const int com_facebook_auth_dialog_instructions_textview = 2131165209;
			
			public const int com_facebook_button = 2131165210;
			
			public const int com_facebook_button_like = 2131165211;
			
			public const int com_facebook_button_send = 2131165188;
			
			public const int com_facebook_button_share = 2131165189;
			
			public const int com_facebook_loginview_default_style = 2131165204;
			
			public const int com_facebook_loginview_silver_style = 2131165205;
			
			public const int tooltip_bubble_text = 2131165206;
		}
	}
}
#pragma warning restore 1591
