#pragma warning disable 1591

namespace BeldeLio.Android.UI
{
	
	/// <summary>
	///  fichier de resources pour le projet BeldeLio.Android.UI
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			global::BeldeLio.Android.Core.Resource.String.ApplicationName = global::BeldeLio.Android.UI.Resource.String.ApplicationName;
			global::BeldeLio.Android.Core.Resource.String.Hello = global::BeldeLio.Android.UI.Resource.String.Hello;
			global::BeldeLio.Android.Metier.Resource.String.ApplicationName = global::BeldeLio.Android.UI.Resource.String.ApplicationName;
			global::BeldeLio.Android.Metier.Resource.String.Hello = global::BeldeLio.Android.UI.Resource.String.Hello;
		}
		
		public class Array
		{
			
			// aapt resource value: 0x7f040001
			public const int birds = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int color_names = 2130968576;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f010015
			public const int auxiliary_view_position = 2130771989;
			
			// aapt resource value: 0x7f01000c
			public const int confirm_logout = 2130771980;
			
			// aapt resource value: 0x7f010006
			public const int done_button_background = 2130771974;
			
			// aapt resource value: 0x7f010004
			public const int done_button_text = 2130771972;
			
			// aapt resource value: 0x7f010001
			public const int extra_fields = 2130771969;
			
			// aapt resource value: 0x7f01000d
			public const int fetch_user_info = 2130771981;
			
			// aapt resource value: 0x7f010012
			public const int foreground_color = 2130771986;
			
			// aapt resource value: 0x7f010016
			public const int horizontal_alignment = 2130771990;
			
			// aapt resource value: 0x7f010011
			public const int is_cropped = 2130771985;
			
			// aapt resource value: 0x7f01000e
			public const int login_text = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int logout_text = 2130771983;
			
			// aapt resource value: 0x7f010007
			public const int multi_select = 2130771975;
			
			// aapt resource value: 0x7f010013
			public const int object_id = 2130771987;
			
			// aapt resource value: 0x7f010010
			public const int preset_size = 2130771984;
			
			// aapt resource value: 0x7f010008
			public const int radius_in_meters = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int results_limit = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int search_text = 2130771978;
			
			// aapt resource value: 0x7f010000
			public const int show_pictures = 2130771968;
			
			// aapt resource value: 0x7f01000b
			public const int show_search_box = 2130771979;
			
			// aapt resource value: 0x7f010002
			public const int show_title_bar = 2130771970;
			
			// aapt resource value: 0x7f010014
			public const int style = 2130771988;
			
			// aapt resource value: 0x7f010005
			public const int title_bar_background = 2130771973;
			
			// aapt resource value: 0x7f010003
			public const int title_text = 2130771971;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f050006
			public const int black = 2131034118;
			
			// aapt resource value: 0x7f050004
			public const int blue = 2131034116;
			
			// aapt resource value: 0x7f05000e
			public const int com_facebook_blue = 2131034126;
			
			// aapt resource value: 0x7f050015
			public const int com_facebook_likeboxcountview_border_color = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int com_facebook_likeboxcountview_text_color = 2131034134;
			
			// aapt resource value: 0x7f050014
			public const int com_facebook_likebutton_text_color = 2131034132;
			
			// aapt resource value: 0x7f050013
			public const int com_facebook_likeview_text_color = 2131034131;
			
			// aapt resource value: 0x7f050012
			public const int com_facebook_loginview_text_color = 2131034130;
			
			// aapt resource value: 0x7f05000c
			public const int com_facebook_picker_search_bar_background = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int com_facebook_picker_search_bar_text = 2131034125;
			
			// aapt resource value: 0x7f050010
			public const int com_facebook_usersettingsfragment_connected_shadow_color = 2131034128;
			
			// aapt resource value: 0x7f05000f
			public const int com_facebook_usersettingsfragment_connected_text_color = 2131034127;
			
			// aapt resource value: 0x7f050011
			public const int com_facebook_usersettingsfragment_not_connected_text_color = 2131034129;
			
			// aapt resource value: 0x7f050008
			public const int gray_light_fond = 2131034120;
			
			// aapt resource value: 0x7f050007
			public const int gray_selection = 2131034119;
			
			// aapt resource value: 0x7f050003
			public const int green = 2131034115;
			
			// aapt resource value: 0x7f050009
			public const int green_saisie = 2131034121;
			
			// aapt resource value: 0x7f050000
			public const int red = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int redbeldelio = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int redbeldelioselectionne = 2131034114;
			
			// aapt resource value: 0x7f05000b
			public const int rouge_mauvaise_saisie = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int text_color_accent_blue = 2131034122;
			
			// aapt resource value: 0x7f050005
			public const int white = 2131034117;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f060018
			public const int com_facebook_likeboxcountview_border_radius = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int com_facebook_likeboxcountview_border_width = 2131099673;
			
			// aapt resource value: 0x7f060017
			public const int com_facebook_likeboxcountview_caret_height = 2131099671;
			
			// aapt resource value: 0x7f060016
			public const int com_facebook_likeboxcountview_caret_width = 2131099670;
			
			// aapt resource value: 0x7f06001b
			public const int com_facebook_likeboxcountview_text_padding = 2131099675;
			
			// aapt resource value: 0x7f06001a
			public const int com_facebook_likeboxcountview_text_size = 2131099674;
			
			// aapt resource value: 0x7f060014
			public const int com_facebook_likebutton_compound_drawable_padding = 2131099668;
			
			// aapt resource value: 0x7f060013
			public const int com_facebook_likebutton_padding_bottom = 2131099667;
			
			// aapt resource value: 0x7f060010
			public const int com_facebook_likebutton_padding_left = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int com_facebook_likebutton_padding_right = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int com_facebook_likebutton_padding_top = 2131099666;
			
			// aapt resource value: 0x7f060015
			public const int com_facebook_likebutton_text_size = 2131099669;
			
			// aapt resource value: 0x7f06000e
			public const int com_facebook_likeview_edge_padding = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int com_facebook_likeview_internal_padding = 2131099663;
			
			// aapt resource value: 0x7f06000d
			public const int com_facebook_likeview_text_size = 2131099661;
			
			// aapt resource value: 0x7f06000b
			public const int com_facebook_loginview_compound_drawable_padding = 2131099659;
			
			// aapt resource value: 0x7f06000a
			public const int com_facebook_loginview_padding_bottom = 2131099658;
			
			// aapt resource value: 0x7f060007
			public const int com_facebook_loginview_padding_left = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int com_facebook_loginview_padding_right = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int com_facebook_loginview_padding_top = 2131099657;
			
			// aapt resource value: 0x7f06000c
			public const int com_facebook_loginview_text_size = 2131099660;
			
			// aapt resource value: 0x7f060004
			public const int com_facebook_picker_divider_width = 2131099652;
			
			// aapt resource value: 0x7f060003
			public const int com_facebook_picker_place_image_size = 2131099651;
			
			// aapt resource value: 0x7f06001e
			public const int com_facebook_profilepictureview_preset_size_large = 2131099678;
			
			// aapt resource value: 0x7f06001d
			public const int com_facebook_profilepictureview_preset_size_normal = 2131099677;
			
			// aapt resource value: 0x7f06001c
			public const int com_facebook_profilepictureview_preset_size_small = 2131099676;
			
			// aapt resource value: 0x7f06001f
			public const int com_facebook_tooltip_horizontal_padding = 2131099679;
			
			// aapt resource value: 0x7f060006
			public const int com_facebook_usersettingsfragment_profile_picture_height = 2131099654;
			
			// aapt resource value: 0x7f060005
			public const int com_facebook_usersettingsfragment_profile_picture_width = 2131099653;
			
			// aapt resource value: 0x7f060001
			public const int list_padding = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int shadow_width = 2131099650;
			
			// aapt resource value: 0x7f060000
			public const int slidingmenu_offset = 2131099648;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int Actualiser = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int BoutonConnexion = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int BtnNouveauPitch = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int BtnPartager = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int Chiffre1 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int Chiffre2 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int Chiffre3 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int com_facebook_button_blue = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int com_facebook_button_blue_focused = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int com_facebook_button_blue_normal = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int com_facebook_button_blue_pressed = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int com_facebook_button_check = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int com_facebook_button_check_off = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int com_facebook_button_check_on = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int com_facebook_button_grey_focused = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int com_facebook_button_grey_normal = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int com_facebook_button_grey_pressed = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int com_facebook_button_like = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int com_facebook_button_like_background = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int com_facebook_button_like_background_selected = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int com_facebook_button_like_icon = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int com_facebook_button_like_icon_selected = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int com_facebook_button_like_pressed = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int com_facebook_button_like_selected = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int com_facebook_close = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int com_facebook_inverse_icon = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int com_facebook_list_divider = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int com_facebook_list_section_header_background = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int com_facebook_loginbutton_silver = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int com_facebook_logo = 2130837533;
			
			// aapt resource value: 0x7f020065
			public const int com_facebook_picker_default_separator_color = 2130837605;
			
			// aapt resource value: 0x7f02001e
			public const int com_facebook_picker_item_background = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int com_facebook_picker_list_focused = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int com_facebook_picker_list_longpressed = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int com_facebook_picker_list_pressed = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int com_facebook_picker_list_selector = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int com_facebook_picker_list_selector_background_transition = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int com_facebook_picker_list_selector_disabled = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int com_facebook_picker_magnifier = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int com_facebook_picker_top_button = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int com_facebook_place_default_icon = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int com_facebook_profile_default_icon = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int com_facebook_profile_picture_blank_portrait = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int com_facebook_profile_picture_blank_square = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int com_facebook_tooltip_black_background = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int com_facebook_tooltip_black_bottomnub = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int com_facebook_tooltip_black_topnub = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int com_facebook_tooltip_black_xout = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int com_facebook_tooltip_blue_background = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int com_facebook_tooltip_blue_bottomnub = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int com_facebook_tooltip_blue_topnub = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int com_facebook_tooltip_blue_xout = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int com_facebook_top_background = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int com_facebook_top_button = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int com_facebook_usersettingsfragment_background_gradient = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int CrayonRouge = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int CrayonVert = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int Deconnexion = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int FondBoutonNouveauPitch = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int FondBoutonNouveauPitch_Sombre = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int FondBoutonPartager = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int FondBoutonPartager_Sombre = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int FondBoutonRouge = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int Hamburger = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int Hamburger_Sombre = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int Icon = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int IconeCompte = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int IconeFacebook = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int IconeFacebookGris = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int IconeMail = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int IconeMailGris = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int IconeMesPitchs = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int IconeNouveauPitch = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int IconePeNet = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int IconePeNetGris = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int IconeShare = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int IconeShareGris = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int IconeSms = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int IconeSmsGris = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int IconeTwitter = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int IconeTwitterGris = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int PartagerRouge = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int Play = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int Play_Sombre = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int PoubelleRouge = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int Rec = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int Rec_Sombre = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int red_button = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int Refaire = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int Refaire_Sombre = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int Retour = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int selector_bouton_lecture = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int selector_bouton_rec = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int selector_bouton_refaire = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int selector_bouton_send = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int selector_bouton_stop = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int selector_bouton_beldelio = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int selector_cellule_menu = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int Send = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int Send_Sombre = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int Stop = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int Stop_Sombre = 2130837604;
			
			// aapt resource value: 0x7f020066
			public const int IconeFBOff = 2130837606;
			// aapt resource value: 0x7f020067
			public const int IconeFBOn = 2130837607;
			// aapt resource value: 0x7f020068
			public const int IconeMailOff = 2130837608;
			// aapt resource value: 0x7f020069
			public const int IconeMailOn = 2130837609;
			// aapt resource value: 0x7f02006a
			public const int IconePartageGenerique = 2130837610;
			// aapt resource value: 0x7f02006b
			public const int IconePartageGeneriqueOff = 2130837611;
			// aapt resource value: 0x7f02006c
			public const int IconeSmsOff = 2130837612;
			// aapt resource value: 0x7f02006d
			public const int IconeSmsOn = 2130837613;
			// aapt resource value: 0x7f02006e
			public const int IconeTwitterOff = 2130837614;
			// aapt resource value: 0x7f02006f
			public const int IconeTwitterOn = 2130837615;
			// aapt resource value: 0x7f020070
			public const int arroweback = 2130837616;
			// aapt resource value: 0x7f020071
			public const int btnCrayon = 2130837617;
			// aapt resource value: 0x7f020072
			public const int btnPeNetOff = 2130837618;
			// aapt resource value: 0x7f020073
			public const int btnPeNetOn = 2130837619;
			// aapt resource value: 0x7f020074
			public const int btn_pause = 2130837620;
			// aapt resource value: 0x7f020075
			public const int btn_play = 2130837621;
			// aapt resource value: 0x7f020076
			public const int btn_rec_video = 2130837622;
			// aapt resource value: 0x7f020077
			public const int btn_stop_video = 2130837623;
			// aapt resource value: 0x7f020078
			public const int chiffre_1 = 2130837624;
			// aapt resource value: 0x7f020079
			public const int chiffre_2 = 2130837625;
			// aapt resource value: 0x7f02007a
			public const int chiffre_3 = 2130837626;
			// aapt resource value: 0x7f02007b
			public const int icon = 2130837627;
			// aapt resource value: 0x7f02007c
			public const int logo_essai_ai_beldelio = 2130837628;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f0a000f
			public const int BTNDeconnexion = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int BTNRechargement = 2131361808;
			
			// aapt resource value: 0x7f0a0060
			public const int BtnCopyLink = 2131361888;
			
			// aapt resource value: 0x7f0a0058
			public const int BtnCrayon = 2131361880;
			
			// aapt resource value: 0x7f0a003d
			public const int BtnCreation = 2131361853;
			
			// aapt resource value: 0x7f0a0032
			public const int BtnEnregistrer = 2131361842;
			
			// aapt resource value: 0x7f0a0062
			public const int BtnEnvoyerMotDePasseOublie = 2131361890;
			
			// aapt resource value: 0x7f0a005a
			public const int BtnFacebook = 2131361882;
			
			// aapt resource value: 0x7f0a0033
			public const int BtnFacebookConnection = 2131361843;
			
			// aapt resource value: 0x7f0a005d
			public const int BtnMail = 2131361885;
			
			// aapt resource value: 0x7f0a0045
			public const int BtnNouveauPitch = 2131361861;
			
			// aapt resource value: 0x7f0a005f
			public const int BtnPartageGlobal = 2131361887;
			
			// aapt resource value: 0x7f0a0061
			public const int BtnPartager = 2131361889;
			
			// aapt resource value: 0x7f0a005c
			public const int BtnPeNet = 2131361884;
			
			// aapt resource value: 0x7f0a0038
			public const int BtnPitchAccountConnection = 2131361848;
			
			// aapt resource value: 0x7f0a0072
			public const int BtnPlay = 2131361906;
			
			// aapt resource value: 0x7f0a006b
			public const int BtnRec = 2131361899;
			
			// aapt resource value: 0x7f0a0073
			public const int BtnRefaire = 2131361907;
			
			// aapt resource value: 0x7f0a005e
			public const int BtnSms = 2131361886;
			
			// aapt resource value: 0x7f0a005b
			public const int BtnTwitter = 2131361883;
			
			// aapt resource value: 0x7f0a0066
			public const int BtnBeldeLio = 2131361894;
			
			// aapt resource value: 0x7f0a0057
			public const int ImgPitch = 2131361879;
			
			// aapt resource value: 0x7f0a0056
			public const int LblNbrCharacteresRestant = 2131361878;
			
			// aapt resource value: 0x7f0a0043
			public const int NomPage = 2131361859;
			
			// aapt resource value: 0x7f0a0059
			public const int ScrollViewBtnsPartage = 2131361881;
			
			// aapt resource value: 0x7f0a002d
			public const int TBAddressMail = 2131361837;
			
			// aapt resource value: 0x7f0a0034
			public const int TBAdresseMail = 2131361844;
			
			// aapt resource value: 0x7f0a0039
			public const int TBEmail = 2131361849;
			
			// aapt resource value: 0x7f0a0035
			public const int TBMotDePasse = 2131361845;
			
			// aapt resource value: 0x7f0a002f
			public const int TBNom = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int TBPassword1 = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int TBPassword2 = 2131361841;
			
			// aapt resource value: 0x7f0a002e
			public const int TBPrenom = 2131361838;
			
			// aapt resource value: 0x7f0a003c
			public const int TVConnexion = 2131361852;
			
			// aapt resource value: 0x7f0a0037
			public const int TVCreationCompte = 2131361847;
			
			// aapt resource value: 0x7f0a0036
			public const int TVMotDePassePerdu = 2131361846;
			
			// aapt resource value: 0x7f0a0067
			public const int TxtDecompteTemps = 2131361895;
			
			// aapt resource value: 0x7f0a0055
			public const int TxvDescription = 2131361877;
			
			// aapt resource value: 0x7f0a0006
			public const int bottom = 2131361798;
			
			// aapt resource value: 0x7f0a0005
			public const int box_count = 2131361797;
			
			// aapt resource value: 0x7f0a0051
			public const int btnCrayon = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int btnPartager = 2131361874;
			
			// aapt resource value: 0x7f0a0053
			public const int btnPoubelle = 2131361875;
			
			// aapt resource value: 0x7f0a0004
			public const int button = 2131361796;
			
			// aapt resource value: 0x7f0a0009
			public const int center = 2131361801;
			
			// aapt resource value: 0x7f0a0023
			public const int com_facebook_body_frame = 2131361827;
			
			// aapt resource value: 0x7f0a0025
			public const int com_facebook_button_xout = 2131361829;
			
			// aapt resource value: 0x7f0a0013
			public const int com_facebook_login_activity_progress_bar = 2131361811;
			
			// aapt resource value: 0x7f0a0012
			public const int com_facebook_picker_activity_circle = 2131361810;
			
			// aapt resource value: 0x7f0a0015
			public const int com_facebook_picker_checkbox = 2131361813;
			
			// aapt resource value: 0x7f0a0019
			public const int com_facebook_picker_checkbox_stub = 2131361817;
			
			// aapt resource value: 0x7f0a001d
			public const int com_facebook_picker_divider = 2131361821;
			
			// aapt resource value: 0x7f0a001c
			public const int com_facebook_picker_done_button = 2131361820;
			
			// aapt resource value: 0x7f0a0016
			public const int com_facebook_picker_image = 2131361814;
			
			// aapt resource value: 0x7f0a001a
			public const int com_facebook_picker_list_section_header = 2131361818;
			
			// aapt resource value: 0x7f0a0011
			public const int com_facebook_picker_list_view = 2131361809;
			
			// aapt resource value: 0x7f0a0017
			public const int com_facebook_picker_profile_pic_stub = 2131361815;
			
			// aapt resource value: 0x7f0a0014
			public const int com_facebook_picker_row_activity_circle = 2131361812;
			
			// aapt resource value: 0x7f0a0022
			public const int com_facebook_picker_search_text = 2131361826;
			
			// aapt resource value: 0x7f0a0018
			public const int com_facebook_picker_title = 2131361816;
			
			// aapt resource value: 0x7f0a001f
			public const int com_facebook_picker_title_bar = 2131361823;
			
			// aapt resource value: 0x7f0a001e
			public const int com_facebook_picker_title_bar_stub = 2131361822;
			
			// aapt resource value: 0x7f0a001b
			public const int com_facebook_picker_top_bar = 2131361819;
			
			// aapt resource value: 0x7f0a0021
			public const int com_facebook_search_bar_view = 2131361825;
			
			// aapt resource value: 0x7f0a0027
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131361831;
			
			// aapt resource value: 0x7f0a0026
			public const int com_facebook_tooltip_bubble_view_text_body = 2131361830;
			
			// aapt resource value: 0x7f0a0024
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131361828;
			
			// aapt resource value: 0x7f0a002a
			public const int com_facebook_usersettingsfragment_login_button = 2131361834;
			
			// aapt resource value: 0x7f0a0028
			public const int com_facebook_usersettingsfragment_logo_image = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int com_facebook_usersettingsfragment_profile_name = 2131361833;
			
			// aapt resource value: 0x7f0a000c
			public const int drawer_layout_accueil = 2131361804;
			
			// aapt resource value: 0x7f0a0044
			public const int frameLayout1 = 2131361860;
			
			// aapt resource value: 0x7f0a0063
			public const int frameLayoutCentral = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int frameLayoutPreview = 2131361892;
			
			// aapt resource value: 0x7f0a000d
			public const int frame_layout_accueil = 2131361805;
			
			// aapt resource value: 0x7f0a002b
			public const int imageView1 = 2131361835;
			
			// aapt resource value: 0x7f0a0068
			public const int imgChiffreImpair = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int imgChiffrePair = 2131361897;
			
			// aapt resource value: 0x7f0a0042
			public const int imgIcone = 2131361858;
			
			// aapt resource value: 0x7f0a004e
			public const int imgThumbnail = 2131361870;
			
			// aapt resource value: 0x7f0a0007
			public const int inline = 2131361799;
			
			// aapt resource value: 0x7f0a0002
			public const int large = 2131361794;
			
			// aapt resource value: 0x7f0a000a
			public const int left = 2131361802;
			
			// aapt resource value: 0x7f0a0048
			public const int linearLayout1 = 2131361864;
			
			// aapt resource value: 0x7f0a004c
			public const int linearLayout2 = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int linearLayout3 = 2131361869;
			
			// aapt resource value: 0x7f0a0050
			public const int linearLayout4 = 2131361872;
			
			// aapt resource value: 0x7f0a004f
			public const int linearLayout5 = 2131361871;
			
			// aapt resource value: 0x7f0a0054
			public const int linearLayout6 = 2131361876;
			
			// aapt resource value: 0x7f0a0049
			public const int linearLayout7 = 2131361865;
			
			// aapt resource value: 0x7f0a004b
			public const int linearLayout8 = 2131361867;
			
			// aapt resource value: 0x7f0a004a
			public const int linearLayout9 = 2131361866;
			
			// aapt resource value: 0x7f0a006a
			public const int linearLayoutBas = 2131361898;
			
			// aapt resource value: 0x7f0a0071
			public const int linearLayoutBasEspace = 2131361905;
			
			// aapt resource value: 0x7f0a0041
			public const int linearLayoutCellule = 2131361857;
			
			// aapt resource value: 0x7f0a0047
			public const int linearLayoutCelluleMesPitchs = 2131361863;
			
			// aapt resource value: 0x7f0a0065
			public const int linearLayoutHaut = 2131361893;
			
			// aapt resource value: 0x7f0a0070
			public const int linearLayoutHautEspace = 2131361904;
			
			// aapt resource value: 0x7f0a0046
			public const int listViewMesPitchs = 2131361862;
			
			// aapt resource value: 0x7f0a000e
			public const int lstViewMenu_accueil = 2131361806;
			
			// aapt resource value: 0x7f0a003f
			public const int nbcharrestants = 2131361855;
			
			// aapt resource value: 0x7f0a0001
			public const int normal = 2131361793;
			
			// aapt resource value: 0x7f0a003a
			public const int password1 = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int password2 = 2131361851;
			
			// aapt resource value: 0x7f0a0020
			public const int picker_subtitle = 2131361824;
			
			// aapt resource value: 0x7f0a000b
			public const int right = 2131361803;
			
			// aapt resource value: 0x7f0a0040
			public const int sfvPreview = 2131361856;
			
			// aapt resource value: 0x7f0a0000
			public const int small = 2131361792;
			
			// aapt resource value: 0x7f0a0003
			public const int standard = 2131361795;
			
			// aapt resource value: 0x7f0a003e
			public const int tbdescription = 2131361854;
			
			// aapt resource value: 0x7f0a002c
			public const int text_ConnexionBeldeLio = 2131361836;
			
			// aapt resource value: 0x7f0a0008
			public const int top = 2131361800;
			
			// aapt resource value: 0x7f0a006c
			public const int txtDescription = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int txtNombreCaracteres = 2131361901;
			
			// aapt resource value: 0x7f0a006e
			public const int videoViewVisualisation = 2131361902;
			
			// aapt resource value: 0x7f0a006f
			public const int webview = 2131361903;
			
			// aapt resource value: 0x7f0a0074
			public const int FLVisualisation = 2131361908;
			// aapt resource value: 0x7f0a0075
			public const int ItemMenu_ivPage = 2131361909;
			// aapt resource value: 0x7f0a0076
			public const int ItemMenu_tvNomPage = 2131361910;
			// aapt resource value: 0x7f0a0077
			public const int LLBasVisualisation = 2131361911;
			// aapt resource value: 0x7f0a0078
			public const int LLHautVisualisation = 2131361912;
			// aapt resource value: 0x7f0a0079
			public const int action_deconnexion = 2131361913;
			// aapt resource value: 0x7f0a007a
			public const int action_rechargement = 2131361914;
			// aapt resource value: 0x7f0a007b
			public const int btnCopyLink = 2131361915;
			// aapt resource value: 0x7f0a007c
			public const int btnCreation = 2131361916;
			// aapt resource value: 0x7f0a007d
			public const int btnCreationCompte = 2131361917;
			// aapt resource value: 0x7f0a007e
			public const int btnEnvoyerMotDePasseOublie = 2131361918;
			// aapt resource value: 0x7f0a007f
			public const int btnEnvoyerVideo = 2131361919;
			// aapt resource value: 0x7f0a0080
			public const int btnFacebook = 2131361920;
			// aapt resource value: 0x7f0a0081
			public const int btnFacebookConnexion = 2131361921;
			// aapt resource value: 0x7f0a0082
			public const int btnLoggin_SeConnecter = 2131361922;
			// aapt resource value: 0x7f0a0083
			public const int btnMail = 2131361923;
			// aapt resource value: 0x7f0a0084
			public const int btnMotDePasseOublie = 2131361924;
			// aapt resource value: 0x7f0a0085
			public const int btnNouveauPitch = 2131361925;
			// aapt resource value: 0x7f0a0086
			public const int btnPartageGlobal = 2131361926;
			// aapt resource value: 0x7f0a0087
			public const int btnPeNet = 2131361927;
			// aapt resource value: 0x7f0a0088
			public const int btnPlayStopSon = 2131361928;
			// aapt resource value: 0x7f0a0089
			public const int btnRecStop = 2131361929;
			// aapt resource value: 0x7f0a008a
			public const int btnRefaireVideo = 2131361930;
			// aapt resource value: 0x7f0a008b
			public const int btnSms = 2131361931;
			// aapt resource value: 0x7f0a008c
			public const int btnTwitter = 2131361932;
			// aapt resource value: 0x7f0a008d
			public const int btnValidation = 2131361933;
			// aapt resource value: 0x7f0a008e
			public const int content_frame = 2131361934;
			// aapt resource value: 0x7f0a008f
			public const int drawer_layout = 2131361935;
			// aapt resource value: 0x7f0a0090
			public const int etLoggin_UserLogin = 2131361936;
			// aapt resource value: 0x7f0a0091
			public const int etLoggin_UserPassword = 2131361937;
			// aapt resource value: 0x7f0a0092
			public const int framePreviewCamera = 2131361938;
			// aapt resource value: 0x7f0a0093
			public const int imageViewChiffreImpair = 2131361939;
			// aapt resource value: 0x7f0a0094
			public const int imageViewChiffrePair = 2131361940;
			// aapt resource value: 0x7f0a0095
			public const int imgView = 2131361941;
			// aapt resource value: 0x7f0a0096
			public const int lblDecompteTemps = 2131361942;
			// aapt resource value: 0x7f0a0097
			public const int left_drawer = 2131361943;
			// aapt resource value: 0x7f0a0098
			public const int libelleDescription = 2131361944;
			// aapt resource value: 0x7f0a0099
			public const int libelleNbCaracteresRestant = 2131361945;
			// aapt resource value: 0x7f0a009a
			public const int linearLayoutbas = 2131361946;
			// aapt resource value: 0x7f0a009b
			public const int lsvMesPitchs = 2131361947;
			// aapt resource value: 0x7f0a009c
			public const int scrollViewBtnsPartage = 2131361948;
			// aapt resource value: 0x7f0a009d
			public const int tbEmail = 2131361949;
			// aapt resource value: 0x7f0a009e
			public const int tbdescriptionPopup = 2131361950;
			// aapt resource value: 0x7f0a009f
			public const int txbConfirmationMdp = 2131361951;
			// aapt resource value: 0x7f0a00a0
			public const int txbEmail = 2131361952;
			// aapt resource value: 0x7f0a00a1
			public const int txbMdp = 2131361953;
			// aapt resource value: 0x7f0a00a2
			public const int txbNom = 2131361954;
			// aapt resource value: 0x7f0a00a3
			public const int txbPrenom = 2131361955;
			// aapt resource value: 0x7f0a00a4
			public const int txtViewConnexionMotDePasseOublie = 2131361956;
			// aapt resource value: 0x7f0a00a5
			public const int visualisationVideo = 2131361957;
			// aapt resource value: 0x7f0a00a6
			public const int webViewVisualisation = 2131361958;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f070000
			public const int num_cols = 2131165184;
			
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
			public const int AccueilLayout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ActionBarMenu = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int com_facebook_friendpickerfragment = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int com_facebook_login_activity_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int com_facebook_picker_activity_circle_row = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int com_facebook_picker_checkbox = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int com_facebook_picker_image = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int com_facebook_picker_list_row = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int com_facebook_picker_list_section_header = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int com_facebook_picker_search_box = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int com_facebook_picker_title_bar = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int com_facebook_picker_title_bar_stub = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int com_facebook_placepickerfragment = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int com_facebook_placepickerfragment_list_row = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int com_facebook_search_bar_layout = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int com_facebook_tooltip_bubble = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int com_facebook_usersettingsfragment = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int CompteLayout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int ConnexionCompteLayout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int CreationCompteLayout = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int DescriptionDialog = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int Enregistrement = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int MenuListItem = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int MesPitchsLayout = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int MesPitchsListItem = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int MonPitchLayout = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int MotDePasseOublieLayout = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int PreviewLayout = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int testListItem = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int VisualisationLayout = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int Camera = 2130903070;
			// aapt resource value: 0x7f03001f
			public const int CreationCompte = 2130903071;
			// aapt resource value: 0x7f030020
			public const int FragmentCompte = 2130903072;
			// aapt resource value: 0x7f030021
			public const int ItemMenu = 2130903073;
			// aapt resource value: 0x7f030022
			public const int LytConnexionCompte = 2130903074;
			// aapt resource value: 0x7f030023
			public const int Main = 2130903075;
			// aapt resource value: 0x7f030024
			public const int MesPitchs = 2130903076;
			// aapt resource value: 0x7f030025
			public const int MonPitch = 2130903077;
			// aapt resource value: 0x7f030026
			public const int MotDePasseOublie = 2130903078;
			// aapt resource value: 0x7f030027
			public const int Popup_Description = 2130903079;
			// aapt resource value: 0x7f030028
			public const int Visualisation = 2130903080;
			// aapt resource value: 0x7f030029
			public const int action_bar = 2130903081;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Mipmap
		{
			
			// aapt resource value: 0x7f0b0000
			public const int Icone_de_retour_normal = 2131427328;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f080002
			public const int ApplicationName = 2131230722;
			
			// aapt resource value: 0x7f080001
			public const int Hello = 2131230721;
			
			// aapt resource value: 0x7f080003
			public const int adressemail = 2131230723;
			
			// aapt resource value: 0x7f080000
			public const int app_id = 2131230720;
			
			// aapt resource value: 0x7f080018
			public const int com_facebook_choose_friends = 2131230744;
			
			// aapt resource value: 0x7f080007
			public const int com_facebook_dialogloginactivity_ok_button = 2131230727;
			
			// aapt resource value: 0x7f080023
			public const int com_facebook_image_download_unknown_error = 2131230755;
			
			// aapt resource value: 0x7f08001c
			public const int com_facebook_internet_permission_error_message = 2131230748;
			
			// aapt resource value: 0x7f08001b
			public const int com_facebook_internet_permission_error_title = 2131230747;
			
			// aapt resource value: 0x7f080009
			public const int com_facebook_like_button_liked = 2131230729;
			
			// aapt resource value: 0x7f080008
			public const int com_facebook_like_button_not_liked = 2131230728;
			
			// aapt resource value: 0x7f08001a
			public const int com_facebook_loading = 2131230746;
			
			// aapt resource value: 0x7f08000f
			public const int com_facebook_loginview_cancel_action = 2131230735;
			
			// aapt resource value: 0x7f08000b
			public const int com_facebook_loginview_log_in_button = 2131230731;
			
			// aapt resource value: 0x7f08000e
			public const int com_facebook_loginview_log_out_action = 2131230734;
			
			// aapt resource value: 0x7f08000a
			public const int com_facebook_loginview_log_out_button = 2131230730;
			
			// aapt resource value: 0x7f08000c
			public const int com_facebook_loginview_logged_in_as = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int com_facebook_loginview_logged_in_using_facebook = 2131230733;
			
			// aapt resource value: 0x7f080010
			public const int com_facebook_logo_content_description = 2131230736;
			
			// aapt resource value: 0x7f080019
			public const int com_facebook_nearby = 2131230745;
			
			// aapt resource value: 0x7f080017
			public const int com_facebook_picker_done_button_text = 2131230743;
			
			// aapt resource value: 0x7f080015
			public const int com_facebook_placepicker_subtitle_catetory_only_format = 2131230741;
			
			// aapt resource value: 0x7f080014
			public const int com_facebook_placepicker_subtitle_format = 2131230740;
			
			// aapt resource value: 0x7f080016
			public const int com_facebook_placepicker_subtitle_were_here_only_format = 2131230742;
			
			// aapt resource value: 0x7f08001f
			public const int com_facebook_requesterror_password_changed = 2131230751;
			
			// aapt resource value: 0x7f080021
			public const int com_facebook_requesterror_permissions = 2131230753;
			
			// aapt resource value: 0x7f080020
			public const int com_facebook_requesterror_reconnect = 2131230752;
			
			// aapt resource value: 0x7f08001e
			public const int com_facebook_requesterror_relogin = 2131230750;
			
			// aapt resource value: 0x7f08001d
			public const int com_facebook_requesterror_web_login = 2131230749;
			
			// aapt resource value: 0x7f080022
			public const int com_facebook_tooltip_default = 2131230754;
			
			// aapt resource value: 0x7f080011
			public const int com_facebook_usersettingsfragment_log_in_button = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int com_facebook_usersettingsfragment_logged_in = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int com_facebook_usersettingsfragment_not_logged_in = 2131230739;
			
			// aapt resource value: 0x7f080006
			public const int creationcompte = 2131230726;
			
			// aapt resource value: 0x7f080004
			public const int motdepasse = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int motdepasseperdu = 2131230725;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f090000
			public const int MyBaseTheme = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int com_facebook_loginview_default_style = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int com_facebook_loginview_silver_style = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int tooltip_bubble_text = 2131296259;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public class Styleable
		{
			
			public static int[] com_facebook_friend_picker_fragment = new int[] {
					2130771975};
			
			// aapt resource value: 0
			public const int com_facebook_friend_picker_fragment_multi_select = 0;
			
			public static int[] com_facebook_like_view = new int[] {
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990};
			
			// aapt resource value: 3
			public const int com_facebook_like_view_auxiliary_view_position = 3;
			
			// aapt resource value: 0
			public const int com_facebook_like_view_foreground_color = 0;
			
			// aapt resource value: 4
			public const int com_facebook_like_view_horizontal_alignment = 4;
			
			// aapt resource value: 1
			public const int com_facebook_like_view_object_id = 1;
			
			// aapt resource value: 2
			public const int com_facebook_like_view_style = 2;
			
			public static int[] com_facebook_login_view = new int[] {
					2130771980,
					2130771981,
					2130771982,
					2130771983};
			
			// aapt resource value: 0
			public const int com_facebook_login_view_confirm_logout = 0;
			
			// aapt resource value: 1
			public const int com_facebook_login_view_fetch_user_info = 1;
			
			// aapt resource value: 2
			public const int com_facebook_login_view_login_text = 2;
			
			// aapt resource value: 3
			public const int com_facebook_login_view_logout_text = 3;
			
			public static int[] com_facebook_picker_fragment = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974};
			
			// aapt resource value: 6
			public const int com_facebook_picker_fragment_done_button_background = 6;
			
			// aapt resource value: 4
			public const int com_facebook_picker_fragment_done_button_text = 4;
			
			// aapt resource value: 1
			public const int com_facebook_picker_fragment_extra_fields = 1;
			
			// aapt resource value: 0
			public const int com_facebook_picker_fragment_show_pictures = 0;
			
			// aapt resource value: 2
			public const int com_facebook_picker_fragment_show_title_bar = 2;
			
			// aapt resource value: 5
			public const int com_facebook_picker_fragment_title_bar_background = 5;
			
			// aapt resource value: 3
			public const int com_facebook_picker_fragment_title_text = 3;
			
			public static int[] com_facebook_place_picker_fragment = new int[] {
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			// aapt resource value: 0
			public const int com_facebook_place_picker_fragment_radius_in_meters = 0;
			
			// aapt resource value: 1
			public const int com_facebook_place_picker_fragment_results_limit = 1;
			
			// aapt resource value: 2
			public const int com_facebook_place_picker_fragment_search_text = 2;
			
			// aapt resource value: 3
			public const int com_facebook_place_picker_fragment_show_search_box = 3;
			
			public static int[] com_facebook_profile_picture_view = new int[] {
					2130771984,
					2130771985};
			
			// aapt resource value: 1
			public const int com_facebook_profile_picture_view_is_cropped = 1;
			
			// aapt resource value: 0
			public const int com_facebook_profile_picture_view_preset_size = 0;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
