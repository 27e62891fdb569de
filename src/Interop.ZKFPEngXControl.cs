/*
 * Declares the managed side of a COM fingerprint control so C# code can create it and call it
 * through runtime-generated wrappers instead of hand-written marshaling. IZKFPEngX lists the
 * calls. ZKFPEngX joins that interface with an event interface and names the class to create, so
 * "new ZKFPEngX()" gives an object whose methods forward to the native control. Templates cross
 * the boundary as VARIANTs (object marked UnmanagedType.Struct), as BSTR strings, or by file name,
 * which is why many calls come in object, Str and File forms. Neither event interface declares any
 * members, so no events can be reached through them.
 */
using System.Runtime.InteropServices;

namespace ZKFPEngXControl {
    /// <summary>
    /// The interface is ComImport and has no InterfaceType attribute, so the runtime treats it as
    /// dual. Early-bound calls use vtable slots taken from the declaration order below. Reordering,
    /// inserting or removing a member shifts every later slot and makes calls land on the wrong
    /// native method. The Guid must equal the native IID, or the cast from the created object
    /// fails.
    /// </summary>
    [Guid("161A8D2D-3DDE-4744-BA38-08F900D10D6D")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IZKFPEngX
    {
        /// <summary>
        /// DispIds matter only for late-bound IDispatch calls and need not follow declaration
        /// order; here 8 comes before 1. Each number must match the type library. Each result is
        /// the COM retval, and bool maps to VARIANT_BOOL. A failing HRESULT surfaces as a
        /// COMException, never as a false return.
        /// </summary>
        [DispId(8)]
        bool VerFinger([In, Out, MarshalAs(UnmanagedType.Struct)] ref object regTemplate, [In, MarshalAs(UnmanagedType.Struct)] object verTemplate, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);

        [DispId(10)]
        bool VerRegFingerFile([In, MarshalAs(UnmanagedType.BStr)] string regTemplateFile, [In, MarshalAs(UnmanagedType.Struct)] object verTemplate, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);

        [DispId(12)]
        void PrintImageAt([In, ComAliasName("stdole.OLE_HANDLE")] int hdc, [In] int x, [In] int y, [In] int aWidth, [In] int aHeight);

        [DispId(13)]
        void PrintImageEllipseAt([In, ComAliasName("stdole.OLE_HANDLE")] int hdc, [In] int x, [In] int y, [In] int aWidth, [In] int aHeight, [In, ComAliasName("stdole.OLE_COLOR")] uint bkColor);

        [DispId(14)]
        void BeginEnroll();

        [DispId(18)]
        bool SaveTemplate([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] object ATemplate);

        [DispId(22)]
        void SaveBitmap([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(24)]
        void SaveJPG([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(26)]
        int InitEngine();

        [DispId(1)]
        void CancelEnroll();

        [DispId(9)]
        int CreateFPCacheDB();

        [DispId(11)]
        void FreeFPCacheDB([In] int fpcHandle);

        [DispId(15)]
        int AddRegTemplateToFPCacheDB([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.Struct)] object pRegTemplate);

        [DispId(16)]
        int RemoveRegTemplateFromFPCacheDB([In] int fpcHandle, [In] int FPID);

        [DispId(20)]
        int AddRegTemplateFileToFPCacheDB([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.BStr)] string pRegTemplateFile);

        [DispId(23)]
        bool DongleIsExist();

        [DispId(28)]
        int DongleUserID();

        [DispId(29)]
        bool DongleSeed([In, Out, MarshalAs(UnmanagedType.I4)] ref int lp2, [In, Out, MarshalAs(UnmanagedType.I4)] ref int p1, [In, Out, MarshalAs(UnmanagedType.I4)] ref int p2, [In, Out, MarshalAs(UnmanagedType.I4)] ref int p3, [In, Out, MarshalAs(UnmanagedType.I4)] ref int p4);

        [DispId(30)]
        bool DongleMemRead([In, Out, MarshalAs(UnmanagedType.I4)] ref int p1, [In, Out, MarshalAs(UnmanagedType.I4)] ref int p2, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object buf);

        [DispId(38)]
        bool DongleMemWrite([In, Out, MarshalAs(UnmanagedType.I4)] ref int p1, [In, Out, MarshalAs(UnmanagedType.I4)] ref int p2, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object buf);

        [DispId(42)]
        bool VerFingerFromFile([In, MarshalAs(UnmanagedType.BStr)] string regTemplateFile, [In, MarshalAs(UnmanagedType.BStr)] string verTemplateFile, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);

        [DispId(45)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetTemplate();

        [DispId(46)]
        bool GetFingerImage([In, MarshalAs(UnmanagedType.Struct), Out] ref object AFingerImage);

        [DispId(7)]
        bool IsOneToOneTemplate([In, MarshalAs(UnmanagedType.Struct)] object ATemplate);

        [DispId(25)]
        void ModifyTemplate([In, MarshalAs(UnmanagedType.Struct), Out] ref object ATemplate, [In] bool AOneToOne);

        [DispId(19)]
        void FlushFPImages();

        [DispId(2)]
        bool DecodeTemplate([In, MarshalAs(UnmanagedType.BStr)] string ASour, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object ADest);

        [DispId(3)]
        bool EncodeTemplate([In, MarshalAs(UnmanagedType.Struct)] object ASour, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ADest);

        [DispId(4)]
        void BeginCapture();

        [DispId(5)]
        void CancelCapture();

        [DispId(27)]
        void EndEngine();

        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DecodeTemplate1([In, MarshalAs(UnmanagedType.BStr)] string ASour);

        [DispId(33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncodeTemplate1([In, MarshalAs(UnmanagedType.Struct)] object ASour);

        [DispId(35)]
        int AddRegTemplateStrToFPCacheDB([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.BStr)] string ARegTemplateStr);

        [DispId(36)]
        bool VerFingerFromStr([In, MarshalAs(UnmanagedType.BStr), Out] ref string regTemplateStr, [In, MarshalAs(UnmanagedType.BStr)] string verTemplateStr, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);

        [DispId(39)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTemplateAsString();

        [DispId(48)]
        bool IsOneToOneTemplateStr([In, MarshalAs(UnmanagedType.BStr)] string ATemplate);

        [DispId(57)]
        void ModifyTemplateStr([In, MarshalAs(UnmanagedType.BStr), Out] ref string ATemplate, [In] bool AOneToOne);

        [DispId(61)]
        void SaveTemplateStr([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string ATemplateStr);

        [DispId(62)]
        void GetTemplateCount([In] int AFPHandle, [In, Out, MarshalAs(UnmanagedType.I4)] ref int AOneToOneCnt, [In, Out, MarshalAs(UnmanagedType.I4)] ref int ATotalCnt);

        [DispId(64)]
        int IdentificationInFPCacheDB([In] int fpcHandle, [In, MarshalAs(UnmanagedType.Struct)] object pVerTemplate, [In, Out, MarshalAs(UnmanagedType.I4)] ref int Score, [In, Out, MarshalAs(UnmanagedType.I4)] ref int ProcessedFPNumber);

        [DispId(65)]
        int IdentificationFromFileInFPCacheDB([In] int fpcHandle, [In, MarshalAs(UnmanagedType.BStr)] string pVerTemplateFile, [In, Out, MarshalAs(UnmanagedType.I4)] ref int Score, [In, Out, MarshalAs(UnmanagedType.I4)] ref int ProcessedFPNumber);

        [DispId(66)]
        int IdentificationFromStrInFPCacheDB([In] int fpcHandle, [In, MarshalAs(UnmanagedType.BStr)] string AVerTemplateStr, [In, Out, MarshalAs(UnmanagedType.I4)] ref int Score, [In, Out, MarshalAs(UnmanagedType.I4)] ref int ProcessedFPNumber);

        [DispId(17)]
        void SetAutoIdentifyPara([In] bool AAutoIdentify, [In] int ACacheDBHandle, [In] int AScore);

        [DispId(41)]
        void SetImageDirection([In] bool AIsImageChange);

        [DispId(34)]
        bool IsOneToOneTemplateFile([In, MarshalAs(UnmanagedType.BStr)] string ATemplateFileName);

        [DispId(58)]
        void ModifyTemplateFile([In, MarshalAs(UnmanagedType.BStr)] string ATemplateFileName, [In] bool AOneToOne);

        [DispId(59)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVerTemplate();

        [DispId(60)]
        int GetVerScore();

        [DispId(63)]
        bool AddImageFile([In, MarshalAs(UnmanagedType.BStr)] string AFileName, [In] int ADPI);

        [DispId(67)]
        void SetOneToOnePara([In] int ADoLearning, [In] int AMatchSecurity);

        [DispId(68)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CompressTemplate([In, MarshalAs(UnmanagedType.BStr)] string ATemplate);

        [DispId(70)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertAttTemplate([In, MarshalAs(UnmanagedType.Struct)] object ATemplate);

        [DispId(201)]
        bool AddBitmap([In, ComAliasName("stdole.OLE_HANDLE")] int BitmapHandle, [In] int ValidRectX1, [In] int ValidRectY1, [In] int ValidRectX2, [In] int ValidRectY2, [In] int DPI);

        [DispId(202)]
        void UsingXTFTemplate([In] bool ADoUsingXTFTemplate);

        [DispId(69)]
        int ExtractImageFromURU4000([In, MarshalAs(UnmanagedType.LPStr)] string AOriImageBuf, [In] int Size, [In] bool AAutoIdentify, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object iResult);

        [DispId(204)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertToBiokey([In, MarshalAs(UnmanagedType.Struct)] object OriTemplate);

        [DispId(205)]
        bool GenRegTemplateAsStringFromFile([In, MarshalAs(UnmanagedType.BStr)] string AImageFileName, [In] int ADPI, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ADest);

        [DispId(206)]
        bool GenVerTemplateAsStringFromFile([In, MarshalAs(UnmanagedType.BStr)] string AImageFileName, [In] int ADPI, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ADest);

        [DispId(691)]
        int ExtractImageFromURU([In, MarshalAs(UnmanagedType.BStr)] string AOriImageStr, [In] int Size, [In] bool AAutoIdentify, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object iResult);

        [DispId(208)]
        int SetTemplateLen([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ATemplate, [In] int ALen);

        [DispId(209)]
        int ControlSensor([In] int ACode, [In] int AValue);

        [DispId(211)]
        int ExtractImageFromTerminal([In, MarshalAs(UnmanagedType.Struct)] object AOriImage, [In] int Size, [In] bool AAutoIdentify, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object iResult);

        [DispId(212)]
        int CreateFPCacheDBEx();

        [DispId(213)]
        void FreeFPCacheDBEx([In] int fpcHandle);

        [DispId(214)]
        int AddRegTemplateToFPCacheDBEx([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.Struct)] object pRegTemplate, [In, MarshalAs(UnmanagedType.Struct)] object pRegTemplate10);

        [DispId(215)]
        int RemoveRegTemplateFromFPCacheDBEx([In] int fpcHandle, [In] int FPID);

        [DispId(216)]
        int AddRegTemplateFileToFPCacheDBEx([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.BStr)] string pRegTemplateFile, [In, MarshalAs(UnmanagedType.BStr)] string pRegTemplate10File);

        [DispId(217)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetTemplateEx([In, MarshalAs(UnmanagedType.BStr)] string AFPEngineVersion);

        [DispId(218)]
        int AddRegTemplateStrToFPCacheDBEx([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.BStr)] string ARegTemplateStr, [In, MarshalAs(UnmanagedType.BStr)] string ARegTemplate10Str);

        [DispId(219)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTemplateAsStringEx([In, MarshalAs(UnmanagedType.BStr)] string AFPEngineVersion);

        [DispId(220)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVerTemplateEx([In, MarshalAs(UnmanagedType.BStr)] string AFPEngineVersion);

        [DispId(221)]
        bool MF_GET_SNR([In] int commHandle, [In] int DeviceAddress, [In] byte mode, [In] byte RDM_halt, [In] ref byte snr, [In] ref byte Value);

        [DispId(222)]
        bool MF_GetSerNum([In] int commHandle, [In] int DeviceAddress, [In] ref byte buffer);

        [DispId(223)]
        bool MF_SetSerNum([In] int commHandle, [In] int DeviceAddress, [In] ref byte newValue, [In] ref byte buffer);

        [DispId(224)]
        bool MF_GetVersionNum([In] int commHandle, [In] int DeviceAddress, [In] ref byte VersionNum);

        [DispId(225)]
        bool MF_PCDRead([In] int commHandle, [In] int DeviceAddress, [In] byte mode, [In] byte blkIndex, [In] byte blkNum, [In, Out] ref byte key, [In, Out] ref byte buffer);

        [DispId(226)]
        bool MF_PCDWrite([In] int commHandle, [In] int DeviceAddress, [In] byte mode, [In] byte blkIndex, [In] byte blkNum, [In, Out] ref byte key, [In, Out] ref byte buffer);

        [DispId(232)]
        int SetTemplateFormat([In] int templateFormat);

        [DispId(233)]
        bool SaveAsPng([In, MarshalAs(UnmanagedType.BStr)] string path, [In] int r, [In] int g, [In] int b);
    }

    [Guid("161A8D2D-3DDE-4744-BA38-08F900D10D6D")]
    [CoClass(typeof(ZKFPEngXClass))]
    [ComImport]
    public interface ZKFPEngX : IZKFPEngX, IZKFPEngXEvents_Event
    {
    }

    /// <summary>
    /// A pure-IDispatch interface with no members, so it declares no DispIds for incoming calls
    /// from the control.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZKFPEngXEvents
    {
    }

    /// <summary>
    /// ComVisible(false) keeps this interface out of what the assembly exposes to COM. Because it
    /// is empty, inheriting it adds no members to ZKFPEngX.
    /// </summary>
    [ComVisible(false)]
    public interface IZKFPEngXEvents_Event
    {
    }
}
