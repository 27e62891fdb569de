/*
 * Exposes a COM control to managed code as a runtime-callable wrapper. Constructing the class has
 * the runtime create the COM object registered under the class Guid. Every member is an extern
 * stub with no managed body, which the CLR forwards to that object, marshaling strings as BSTR and
 * template or image data as VARIANT. The members share state held inside the COM object, which the
 * parameterless getters read back. Cache-database members pass integer handles between one
 * another. Because no managed logic runs, each argument reaches the COM side as given and each
 * result comes back from it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZKFPEngXControl
{
	/// <summary>
	/// ComImport plus this Guid lets `new ZKFPEngXClass()` create the COM object.
	/// ComSourceInterfaces names the event source interface in a null-separated string ending in an
	/// extra null, so handlers added through IZKFPEngXEvents_Event are wired to the object's
	/// events.
	/// </summary>
	[Guid("CA69969C-2F27-41D3-954D-A48B941C3BA7")]
	[ComSourceInterfaces("ZKFPEngXControl.IZKFPEngXEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	public class ZKFPEngXClass : IZKFPEngX, ZKFPEngX, IZKFPEngXEvents_Event
	{
		/// <summary>
		/// Both templates travel as VARIANTs. regTemplate is copied in and back out, so the COM
		/// side may replace it, and ARegFeatureChanged is copied back to report that. A caller that
		/// stores registered templates should keep the returned regTemplate, not its own earlier
		/// copy, when the flag comes back true.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool VerFinger([In, Out, MarshalAs(UnmanagedType.Struct)] 
			ref object regTemplate, [In, MarshalAs(UnmanagedType.Struct)] object verTemplate, 
			[In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);
		/// <summary>
		/// The registered side is a file path passed in only, so unlike VerFinger no template
		/// object comes back to the caller. ARegFeatureChanged is still copied back.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool VerRegFingerFile([In, MarshalAs(UnmanagedType.BStr)] 
			string regTemplateFile, [In, MarshalAs(UnmanagedType.Struct)] object verTemplate, 
			[In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);
		/// <summary>
		/// hdc is a device-context handle carried as a 32-bit int (OLE_HANDLE). The position and
		/// size integers reach the COM side unchanged.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void PrintImageAt([In, ComAliasName("stdole.OLE_HANDLE")] int hdc, 
			[In] int x, [In] int y, [In] int aWidth, [In] int aHeight);
		/// <summary>
		/// bkColor is an OLE_COLOR, whose plain RGB form is laid out as 0x00BBGGRR. For example,
		/// pure red is 0x000000FF and white is 0x00FFFFFF.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void PrintImageEllipseAt([In, ComAliasName("stdole.OLE_HANDLE")] 
			int hdc, [In] int x, [In] int y, [In] int aWidth, [In] int aHeight, [In, 
			ComAliasName("stdole.OLE_COLOR")] uint bkColor);
		/// <summary>
		/// Takes no arguments and returns nothing, so any outcome is only visible through later
		/// calls or events; CancelEnroll pairs with it.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void BeginEnroll();
		/// <summary>
		/// Success comes back as a bool converted from the COM boolean. ATemplate is a VARIANT like
		/// the ones GetTemplate returns.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveTemplate([In, MarshalAs(UnmanagedType.BStr)] string FileName, 
			[In, MarshalAs(UnmanagedType.Struct)] object ATemplate);
		/// <summary>
		/// Returns nothing, so a failure only surfaces if the COM call returns a failure HRESULT,
		/// which the runtime turns into a managed exception.
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveBitmap([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveJPG([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		/// <summary>
		/// Returns the COM side's integer result unchanged; its values are not interpreted anywhere
		/// here.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int InitEngine();
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CancelEnroll();
		/// <summary>
		/// The returned int is the handle that FreeFPCacheDB and the other non-Ex FPCacheDB members
		/// take as fpcHandle.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int CreateFPCacheDB();
		/// <summary>
		/// Takes the handle returned by CreateFPCacheDB.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void FreeFPCacheDB([In] int fpcHandle);
		/// <summary>
		/// FPID is the caller's integer key for the template. RemoveRegTemplateFromFPCacheDB takes
		/// the same key to take the template out again.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AddRegTemplateToFPCacheDB([In] int fpcHandle, [In] int FPID, 
			[In, MarshalAs(UnmanagedType.Struct)] object pRegTemplate);
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int RemoveRegTemplateFromFPCacheDB([In] int fpcHandle, [In] int FPID);
		/// <summary>
		/// Same as AddRegTemplateToFPCacheDB, except the template is given as a file path in a
		/// BSTR.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AddRegTemplateFileToFPCacheDB([In] int fpcHandle, [In] int FPID, 
			[In, MarshalAs(UnmanagedType.BStr)] string pRegTemplateFile);
		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DongleIsExist();
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int DongleUserID();
		/// <summary>
		/// All five ints are passed by reference in both directions, so each may hold a different
		/// value after the call; C# requires each to be assigned before the call.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DongleSeed([In, Out] ref int lp2, 
			[In, Out] ref int p1, [In, Out] ref int p2, [In, Out] ref int p3, 
			[In, Out] ref int p4);
		/// <summary>
		/// p1 and p2 are copied in and back out, and buf is a VARIANT exchanged in both directions.
		/// The data read arrives in buf, and the bool reports the outcome.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DongleMemRead([In, Out] ref int p1, 
			[In, Out] ref int p2, [In, Out, MarshalAs(UnmanagedType.Struct)
			] ref object buf);
		/// <summary>
		/// Same parameter shape as DongleMemRead, but buf supplies data to the COM side and may be
		/// changed on return.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DongleMemWrite([In, Out] ref int p1, 
			[In, Out] ref int p2, [In, Out, MarshalAs(UnmanagedType.Struct)
			] ref object buf);
		/// <summary>
		/// Both templates are file paths passed in only. ARegFeatureChanged is still copied back
		/// even though neither path can change.
		/// </summary>
		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool VerFingerFromFile([In, MarshalAs(UnmanagedType.BStr)] string regTemplateFile, 
			[In, MarshalAs(UnmanagedType.BStr)] string verTemplateFile, [In] bool ADoLearning, 
			[In, Out] ref bool ARegFeatureChanged);
		/// <summary>
		/// Takes no arguments, so it reads template state held inside the COM object. The VARIANT
		/// becomes an object whose runtime type depends on what the COM side stores.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(45)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetTemplate();
		/// <summary>
		/// The caller passes a variable that the COM side fills with the image VARIANT, and the
		/// bool reports whether it did.
		/// </summary>
		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GetFingerImage([In, Out, MarshalAs(UnmanagedType.Struct)] ref object AFingerImage);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool IsOneToOneTemplate([In, MarshalAs(UnmanagedType.Struct)] object ATemplate);
		/// <summary>
		/// ATemplate is exchanged in both directions, so the converted template replaces the
		/// caller's variable in place.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ModifyTemplate([In, Out, MarshalAs(UnmanagedType.Struct)] 
			ref object ATemplate, [In] bool AOneToOne);
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void FlushFPImages();
		/// <summary>
		/// Converts the BSTR form into the VARIANT form through a by-reference argument;
		/// DecodeTemplate1 does the same conversion as a return value.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DecodeTemplate([In, MarshalAs(UnmanagedType.BStr)] string ASour, 
			[In, Out, MarshalAs(UnmanagedType.Struct)] ref object ADest);
		/// <summary>
		/// Reverse of DecodeTemplate: the VARIANT form goes in and the BSTR form comes back through
		/// ADest. EncodeTemplate1 returns it directly instead.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool EncodeTemplate([In, MarshalAs(UnmanagedType.Struct)] object ASour, 
			[In, Out, MarshalAs(UnmanagedType.BStr)] ref string ADest);
		/// <summary>
		/// Returns nothing; CancelCapture pairs with it.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void BeginCapture();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CancelCapture();
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void EndEngine();
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object DecodeTemplate1([In, MarshalAs(UnmanagedType.BStr)] string ASour);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string EncodeTemplate1([In, MarshalAs(UnmanagedType.Struct)] object ASour);
		/// <summary>
		/// String form of AddRegTemplateToFPCacheDB, taking the template as a BSTR such as the ones
		/// EncodeTemplate1 and GetTemplateAsString produce.
		/// </summary>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AddRegTemplateStrToFPCacheDB([In] int fpcHandle, [In] int FPID, 
			[In, MarshalAs(UnmanagedType.BStr)] string ARegTemplateStr);
		/// <summary>
		/// The registered string is passed by reference, so string-based callers get an updated
		/// template back the same way VerFinger returns an updated object.
		/// </summary>
		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool VerFingerFromStr([In, Out, MarshalAs(UnmanagedType.BStr)] 
			ref string regTemplateStr, [In, MarshalAs(UnmanagedType.BStr)] string verTemplateStr, 
			[In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string GetTemplateAsString();
		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool IsOneToOneTemplateStr([In, MarshalAs(UnmanagedType.BStr)] string ATemplate);
		/// <summary>
		/// String counterpart of ModifyTemplate; the converted string replaces the caller's
		/// variable.
		/// </summary>
		[DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ModifyTemplateStr([In, Out, MarshalAs(UnmanagedType.BStr)] 
			ref string ATemplate, [In] bool AOneToOne);
		[DispId(61)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveTemplateStr([In, MarshalAs(UnmanagedType.BStr)] string FileName, 
			[In, MarshalAs(UnmanagedType.BStr)] string ATemplateStr);
		/// <summary>
		/// Results come back only through the two by-reference counts, not a return value. Both
		/// must be assigned before the call, and AFPHandle takes a cache handle.
		/// </summary>
		[DispId(62)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void GetTemplateCount([In] int AFPHandle, [In, Out] ref int AOneToOneCnt, 
			[In, Out] ref int ATotalCnt);
		/// <summary>
		/// Score and ProcessedFPNumber are marshaled both ways, so values set before the call reach
		/// the COM side and the values after the call come back. The int result is the COM side's
		/// return.
		/// </summary>
		[DispId(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int IdentificationInFPCacheDB([In] int fpcHandle, 
			[In, MarshalAs(UnmanagedType.Struct)] object pVerTemplate, [In, Out] ref int Score, 
			[In, Out] ref int ProcessedFPNumber);
		/// <summary>
		/// Same as IdentificationInFPCacheDB, with the template to look up read from a file path.
		/// </summary>
		[DispId(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int IdentificationFromFileInFPCacheDB([In] int fpcHandle, 
			[In, MarshalAs(UnmanagedType.BStr)] string pVerTemplateFile, [In, Out] ref int Score, 
			[In, Out] ref int ProcessedFPNumber);
		/// <summary>
		/// Same as IdentificationInFPCacheDB, with the template to look up given as a BSTR string.
		/// </summary>
		[DispId(66)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int IdentificationFromStrInFPCacheDB([In] int fpcHandle, 
			[In, MarshalAs(UnmanagedType.BStr)] string AVerTemplateStr, [In, Out] ref int Score, 
			[In, Out] ref int ProcessedFPNumber);
		/// <summary>
		/// Passes a flag, a cache handle and a score to the COM side and returns nothing.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetAutoIdentifyPara([In] bool AAutoIdentify, [In] int ACacheDBHandle, 
			[In] int AScore);
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetImageDirection([In] bool AIsImageChange);
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool IsOneToOneTemplateFile([In, MarshalAs(UnmanagedType.BStr)] 
			string ATemplateFileName);
		[DispId(58)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ModifyTemplateFile([In, MarshalAs(UnmanagedType.BStr)] 
			string ATemplateFileName, [In] bool AOneToOne);
		/// <summary>
		/// Parameterless like GetTemplate, so it reads state held inside the COM object rather than
		/// computing from arguments.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(59)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetVerTemplate();
		/// <summary>
		/// Returns an integer held by the COM object; it takes no inputs.
		/// </summary>
		[DispId(60)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetVerScore();
		/// <summary>
		/// Success comes back as a bool; ADPI goes with the image file.
		/// </summary>
		[DispId(63)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool AddImageFile([In, MarshalAs(UnmanagedType.BStr)] string AFileName, 
			[In] int ADPI);
		/// <summary>
		/// ADoLearning is an int here, while the verification calls take a bool of the same name.
		/// </summary>
		[DispId(67)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetOneToOnePara([In] int ADoLearning, [In] int AMatchSecurity);
		/// <summary>
		/// Takes a BSTR template and returns a VARIANT, so string and object forms must not be
		/// mixed up at this call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(68)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object CompressTemplate([In, MarshalAs(UnmanagedType.BStr)] 
			string ATemplate);
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(70)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object ConvertAttTemplate([In, MarshalAs(UnmanagedType.Struct)] 
			object ATemplate);
		/// <summary>
		/// BitmapHandle is a 32-bit int like the other OLE_HANDLE parameters. The four ValidRect
		/// integers and DPI are passed through unchanged.
		/// </summary>
		[DispId(201)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool AddBitmap([In, ComAliasName("stdole.OLE_HANDLE")] int BitmapHandle, 
			[In] int ValidRectX1, [In] int ValidRectY1, [In] int ValidRectX2, [In] int ValidRectY2, 
			[In] int DPI);
		[DispId(202)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void UsingXTFTemplate([In] bool ADoUsingXTFTemplate);
		/// <summary>
		/// AOriImageBuf is marshaled as LPStr, meaning the .NET string is converted to a
		/// null-terminated ANSI string. ExtractImageFromURU instead takes a BSTR, and Size is
		/// passed separately in both.
		/// </summary>
		[DispId(69)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ExtractImageFromURU4000([In, MarshalAs(UnmanagedType.LPStr)] 
			string AOriImageBuf, [In] int Size, [In] bool AAutoIdentify, 
			[In, Out, MarshalAs(UnmanagedType.Struct)] ref object iResult);
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(204)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object ConvertToBiokey([In, MarshalAs(UnmanagedType.Struct)] 
			object OriTemplate);
		[DispId(205)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GenRegTemplateAsStringFromFile([In, MarshalAs(UnmanagedType.BStr)
			] string AImageFileName, [In] int ADPI, [In, Out, MarshalAs(UnmanagedType.BStr)] 
			ref string ADest);
		[DispId(206)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GenVerTemplateAsStringFromFile([In, MarshalAs(UnmanagedType.BStr)
			] string AImageFileName, [In] int ADPI, [In, Out, MarshalAs(UnmanagedType.BStr)] 
			ref string ADest);
		/// <summary>
		/// Same shape as ExtractImageFromURU4000, but the image string goes as a BSTR. iResult
		/// comes back as a VARIANT in both.
		/// </summary>
		[DispId(691)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ExtractImageFromURU([In, MarshalAs(UnmanagedType.BStr)] 
			string AOriImageStr, [In] int Size, [In] bool AAutoIdentify, 
			[In, Out, MarshalAs(UnmanagedType.Struct)] ref object iResult);
		/// <summary>
		/// ATemplate is exchanged in both directions, so the adjusted template replaces the
		/// caller's variable; the int result is the COM side's.
		/// </summary>
		[DispId(208)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int SetTemplateLen([In, Out, MarshalAs(UnmanagedType.Struct)] 
			ref object ATemplate, [In] int ALen);
		/// <summary>
		/// Both codes are plain ints passed through unchanged, and no values for them are defined
		/// here.
		/// </summary>
		[DispId(209)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ControlSensor([In] int ACode, [In] int AValue);
		/// <summary>
		/// Takes the image as a VARIANT object rather than a string, with the same Size, flag and
		/// result VARIANT as the URU members.
		/// </summary>
		[DispId(211)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ExtractImageFromTerminal([In, MarshalAs(UnmanagedType.Struct)] 
			object AOriImage, [In] int Size, [In] bool AAutoIdentify, 
			[In, Out, MarshalAs(UnmanagedType.Struct)] ref object iResult);
		/// <summary>
		/// Returns a handle for the Ex members; FreeFPCacheDBEx releases it.
		/// </summary>
		[DispId(212)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int CreateFPCacheDBEx();
		[DispId(213)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void FreeFPCacheDBEx([In] int fpcHandle);
		/// <summary>
		/// Each FPID takes two templates at once, one in each VARIANT parameter.
		/// </summary>
		[DispId(214)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AddRegTemplateToFPCacheDBEx([In] int fpcHandle, [In] int FPID, 
			[In, MarshalAs(UnmanagedType.Struct)] object pRegTemplate, 
			[In, MarshalAs(UnmanagedType.Struct)] object pRegTemplate10);
		[DispId(215)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int RemoveRegTemplateFromFPCacheDBEx([In] int fpcHandle, [In] int FPID);
		/// <summary>
		/// File-path form of AddRegTemplateToFPCacheDBEx, with one path per template.
		/// </summary>
		[DispId(216)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AddRegTemplateFileToFPCacheDBEx([In] int fpcHandle, [In] int FPID, 
			[In, MarshalAs(UnmanagedType.BStr)] string pRegTemplateFile, 
			[In, MarshalAs(UnmanagedType.BStr)] string pRegTemplate10File);
		/// <summary>
		/// Like GetTemplate, but takes a version string as a BSTR.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(217)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetTemplateEx([In, MarshalAs(UnmanagedType.BStr)] 
			string AFPEngineVersion);
		[DispId(218)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AddRegTemplateStrToFPCacheDBEx([In] int fpcHandle, [In] int FPID, 
			[In, MarshalAs(UnmanagedType.BStr)] string ARegTemplateStr, 
			[In, MarshalAs(UnmanagedType.BStr)] string ARegTemplate10Str);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(219)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string GetTemplateAsStringEx([In, MarshalAs(UnmanagedType.BStr)] 
			string AFPEngineVersion);
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(220)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetVerTemplateEx([In, MarshalAs(UnmanagedType.BStr)] string 
			AFPEngineVersion);
		/// <summary>
		/// Each by-reference byte hands the COM side the address of one caller variable, so snr and
		/// Value must be variables such as a local or an array element, not values. mode and
		/// RDM_halt are limited to 0–255.
		/// </summary>
		[DispId(221)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MF_GET_SNR([In] int commHandle, [In] int DeviceAddress, 
			[In] byte mode, [In] byte RDM_halt, [In] ref byte snr, [In] ref byte Value);
		[DispId(222)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MF_GetSerNum([In] int commHandle, [In] int DeviceAddress, 
			[In] ref byte buffer);
		[DispId(223)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MF_SetSerNum([In] int commHandle, [In] int DeviceAddress, 
			[In] ref byte newValue, [In] ref byte buffer);
		[DispId(224)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MF_GetVersionNum([In] int commHandle, [In] int DeviceAddress, 
			[In] ref byte VersionNum);
		/// <summary>
		/// blkIndex and blkNum are bytes, so each ranges 0–255. key and buffer are by-reference
		/// bytes marshaled in both directions.
		/// </summary>
		[DispId(225)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MF_PCDRead([In] int commHandle, [In] int DeviceAddress, 
			[In] byte mode, [In] byte blkIndex, [In] byte blkNum, [In, Out] ref byte key, 
			[In, Out] ref byte buffer);
		[DispId(226)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool MF_PCDWrite([In] int commHandle, [In] int DeviceAddress, 
			[In] byte mode, [In] byte blkIndex, [In] byte blkNum, [In, Out] ref byte key, 
			[In, Out] ref byte buffer);
		/// <summary>
		/// Takes and returns a plain int, passed through unchanged.
		/// </summary>
		[DispId(232)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int SetTemplateFormat([In] int templateFormat);
		/// <summary>
		/// The colour is three separate ints rather than one OLE_COLOR, and nothing here limits
		/// them to 0–255, so a value like 300 reaches the COM side as given.
		/// </summary>
		[DispId(233)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveAsPng([In, MarshalAs(UnmanagedType.BStr)] string path, 
			[In] int r, [In] int g, [In] int b);
	}
}
