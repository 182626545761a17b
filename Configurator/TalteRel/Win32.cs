using System;
namespace TalteRel
{
	/// <summary>
	/// Values match the Win32 BF_* edge flags bit for bit, so a combined value can be passed
	/// straight to DrawEdge or a theme edge call; changing a value breaks that.
	/// </summary>
	[Flags]
	internal enum ThemeEdgeFlags : uint
	{
		Left		= 0x0000_0001, // BF_LEFT
		Top		    = 0x0000_0002, // BF_TOP
		Right		= 0x0000_0004, // BF_RIGHT
		Bottom	    = 0x0000_0008, // BF_BOTTOM
		Diagonal	= 0x0000_0010, // BF_DIAGONAL     
		Middle	    = 0x0000_0800, // BF_MIDDLE       
		Soft		= 0x0000_1000, // BF_SOFT         
		Adjust	    = 0x0000_2000, // BF_ADJUST       
		Flat		= 0x0000_4000, // BF_FLAT         
		Mono	    = 0x0000_8000, // BF_MONO         
		TopLeft		= Top		| Left, // BF_TOPLEFT  
		TopRight	= Top		| Right, // BF_TOPRIGHT  
		BottomLeft	= Bottom	| Left, // BF_BOTTOMLEFT
		BottomRight	= Bottom	| Right, // BF_BOTTOMRIGHT
		Rect		= Left		| Top | Right | Bottom, // BF_RECT       
		/// <summary>
		/// With Diagonal set, the side bits name the end of the line instead of sides to draw.
		/// </summary>
		DiagonalEndTopRight		= Diagonal	| Top	 | Right, // BF_DIAGONAL_ENDTOPRIGHT 
		DiagonalEndTopLeft		= Diagonal	| Top	 | Left, // BF_DIAGONAL_ENDTOPLEFT  
		DiagonalEndBottomRight	= Diagonal	| Bottom | Right, // BF_DIAGONAL_ENDBOTTOMRIGHT
		DiagonalEndBottomLeft	= Diagonal	| Bottom | Left, // BF_DIAGONAL_ENDBOTTOMLEFT
	}
	[Flags]
	internal enum ThemeTextFlags : uint
	{
		/// <summary>
		/// Top and Left are both zero, so testing for them with HasFlag is always true; check that
		/// Bottom, VCenter, Center or Right are absent instead.
		/// </summary>
		Top						= 0x00_0000, // DT_TOP
		Left					= 0x00_0000, // DT_LEFT
		Center					= 0x00_0001, // DT_CENTER
		Right					= 0x00_0002, // DT_RIGHT
		VCenter					= 0x00_0004, // DT_VCENTER
		Bottom					= 0x00_0008, // DT_BOTTOM
		WordBreak				= 0x00_0010, // DT_WORDBREAK
		SingleLine				= 0x00_0020, // DT_SINGLELINE
		ExpandTabs				= 0x00_0040, // DT_EXPANDTABS
		TabStop					= 0x00_0080, // DT_TABSTOP
		NoClip					= 0x00_0100, // DT_NOCLIP
		ExternalLeading			= 0x00_0200, // DT_EXTERNALLEADING
		/// <summary>
		/// CalcRect only measures the text and draws nothing.
		/// </summary>
		CalcRect				= 0x00_0400, // DT_CALCRECT
		NoPrefix				= 0x00_0800, // DT_NOPREFIX
		EditControl				= 0x00_2000, // DT_EDITCONTROL
		PathEllipsis			= 0x00_4000, // DT_PATH_ELLIPSIS   
		EndEllipsis				= 0x00_8000, // DT_END_ELLIPSIS    
		ModifyString			= 0x01_0000, // DT_MODIFYSTRING    
		RtlReading				= 0x02_0000, // DT_RTLREADING      
		WordEllipsis			= 0x04_0000, // DT_WORD_ELLIPSIS   
		NoFullWidthCharBreak	= 0x08_0000, // DT_NOFULLWIDTHCHARBREAK
		HidePrefix				= 0x10_0000, // DT_HIDEPREFIX          
		PrefixOnly				= 0x20_0000, // DT_PREFIXONLY          
	}
	/// <summary>
	/// Win32 EDGE_* values (BDR_* inner and outer bits) passed to DrawThemeEdge.
	/// </summary>
	internal enum ThemeEdge : uint
	{
		Raised	= 0x0005, // EDGE_RAISED
		Sunken	= 0x000A, // EDGE_SUNKEN
		Etched	= 0x0006, // EDGE_ETCHED
		Bump	= 0x0009, // EDGE_BUMP
	}
	/// <summary>
	/// Part numbers of the "spin" theme class (SPNP_*), passed as iPartId.
	/// </summary>
	internal enum SpinPart
	{
		Up = 1,
		Down,
		UpHorz,
		DownHorz,
	}
	/// <summary>
	/// States of a spin button part (UPS_*, DNS_*: the same numbers for every part).
	/// </summary>
	internal enum SpinState
	{
		Normal = 1,
		Hot,
		Pressed,
		Disabled,
	}
	/// <summary>
	/// States of the edit-text part of the "edit" theme class (ETS_*).
	/// </summary>
	internal enum EditThemeStates
	{
		Normal = 1,
		Hot,
		Selected,
		Disabled,
		Focused,
		ReadOnly,
	}
}
