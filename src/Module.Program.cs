using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

unsafe partial class Module
{
    /// <summary>
    /// Assigns at most _Count characters of _Right, from _Roff on; UInt32.MaxValue takes them all.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* _this, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        uint count = StringSize(_Right) - _Roff;
        if (_Count < count)
        {
            count = _Count;
        }
        if (_this != _Right)
        {
            return StringAssign(_this, StringCStr(_Right) + _Roff, count);
        }
        // A part of the string's own text already fits its buffer: it moves down and is cut there.
        memmove(StringCStr(_this), StringCStr(_this) + _Roff, count);
        *(int*)((nint)_this + 20L) = (int)count;
        StringCStr(_this)[count] = 0;
        return _this;
    }

    /// <summary>
    /// Assigns _Count characters from _Ptr. Text inside the string itself goes through the form above.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* _this, sbyte* _Ptr, uint _Count)
    {
        if (StringInside(_this, _Ptr))
        {
            return StringAssign(_this, _this, (uint)(_Ptr - StringCStr(_this)), _Count);
        }
        if ((uint)(*(int*)((nint)_this + 24L)) < _Count)
        {
            // Past the capacity the text moves to a heap block of the count rounded up to 15 mod 16,
            // plus the terminator; 20 characters give a capacity of 31 in 32 bytes.
            uint capacity = _Count | 15u;
            sbyte* text = CharAllocatorAllocate((std.CharAllocator*)_this, capacity + 1u);
            if (16u <= (uint)(*(int*)((nint)_this + 24L)))
            {
                CharAllocatorDeallocate((std.CharAllocator*)_this, StringCStr(_this), 0u);
            }
            *(int*)((nint)_this + 4L) = (int)text;
            *(int*)((nint)_this + 24L) = (int)capacity;
        }
        memmove(StringCStr(_this), _Ptr, _Count);
        *(int*)((nint)_this + 20L) = (int)_Count;
        StringCStr(_this)[_Count] = 0;
        return _this;
    }

    // The lists' "too long" errors: past max_size, count * 4 would wrap, so none of them returns.
    public static void GroupVectorLengthError(std.GroupVector* _this) { ThrowLengthError(); }

    public static void MaterialVectorLengthError(std.MaterialVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.ModelGroupVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.GameFaceVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.GameVec3Vector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.ModelVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.ObjectCastVector* _this) { ThrowLengthError(); }

    public static void IconVectorLengthError(std.IconVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.ObjectViewVector* _this) { ThrowLengthError(); }

    public static void EventVectorLengthError(std.EventVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.ObjectBlockVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.BlockGroupVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError(std.ObjectShapeVector* _this) { ThrowLengthError(); }

    public static void ThrowLengthError()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    /// <summary>
    /// result = pM1 x pM2 with row vectors (translation in elements 12 to 14); result may be either
    /// one.
    /// </summary>
    public static void GameMatrixMultiplyTo(CGameMatrix* pM1, CGameMatrix* result, CGameMatrix* pM2)
    {
        float* a = (float*)pM1;
        float* b = (float*)pM2;
        float* m = stackalloc float[16];
        for (int row = 0; row < 4; row++)
        {
            for (int col = 0; col < 4; col++)
            {
                m[row * 4 + col] = a[row * 4] * b[col] + a[row * 4 + 1] * b[4 + col] + a[row * 4 + 2] * b[8 + col] + a[row * 4 + 3] * b[12 + col];
            }
        }
        GameMatrixAssign(result, (CGameMatrix*)m);
    }

    /// <summary>
    /// result = (x, y, z, 1) x matrix, divided by the w that gives (1 for an affine matrix);
    /// result may be _this.
    /// </summary>
    public static void GameVec3Transform(CGameVec3* _this, CGameVec3* result, CGameMatrix* matrix)
    {
        float* v = (float*)_this;
        float* m = (float*)matrix;
        float x = v[0] * m[0] + v[1] * m[4] + v[2] * m[8] + m[12];
        float y = v[0] * m[1] + v[1] * m[5] + v[2] * m[9] + m[13];
        float z = v[0] * m[2] + v[1] * m[6] + v[2] * m[10] + m[14];
        float w = v[0] * m[3] + v[1] * m[7] + v[2] * m[11] + m[15];
        GameVec3Construct(result, x / w, y / w, z / w);
    }

    public static void SetPosition(CObjectCast* _this, float fX, float fY, float fZ)
    {
        GameVec3Construct(GetPosition((CObjectBase*)_this), fX, fY, fZ);
    }

    /// <summary>
    /// The face's normal at +4: (p2 - p1) x (p3 - p1), from the three point links at +16, +20, +24.
    /// </summary>
    public static void GameFaceComputeNormal(CGameFace* _this)
    {
        float* p1 = (float*)*(int*)((byte*)_this + 16);
        float* p2 = (float*)*(int*)((byte*)_this + 20);
        float* p3 = (float*)*(int*)((byte*)_this + 24);
        float ux = p2[0] - p1[0], uy = p2[1] - p1[1], uz = p2[2] - p1[2];
        float vx = p3[0] - p1[0], vy = p3[1] - p1[1], vz = p3[2] - p1[2];
        GameVec3Construct((CGameVec3*)((byte*)_this + 4), uy * vz - uz * vy, uz * vx - ux * vz, ux * vy - uy * vx);
    }

    public static void GameFaceNormalize(CGameFace* _this)
    {
        GameVec3Normalize((CGameVec3*)((byte*)_this + 4));
    }

    /// <summary>
    /// The plane's distance at +28, -(normal . p1), so that normal . p + distance is 0 on the plane.
    /// </summary>
    public static void GameFaceComputeDistance(CGameFace* _this)
    {
        *(float*)((byte*)_this + 28) = -GameVec3Dot((CGameVec3*)((byte*)_this + 4), (CGameVec3*)*(int*)((byte*)_this + 16));
    }

    /// <summary>
    /// Every kind's draw projects the cast's position by matTotal into +180, where
    /// ObjectCastGetProjectedPosition and ObjectCastDrawGDI read it.
    /// </summary>
    public static void ObjectCastDrawKind0(CObjectCast* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal)
    {
        GameVec3Multiply(GetPosition((CObjectBase*)_this), ObjectCastGetProjectedPosition(_this), matTotal);
    }

    public static void ObjectCastDrawKind1And2(CObjectCast* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal)
    {
        ObjectCastDrawKind0(_this, pGraphics, matWorld, matTotal);
    }

    public static void ObjectCastDrawKind3(CObjectCast* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal)
    {
        ObjectCastDrawKind0(_this, pGraphics, matWorld, matTotal);
    }

    public static void ObjectCastDrawKind5To10(CObjectCast* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal)
    {
        ObjectCastDrawKind0(_this, pGraphics, matWorld, matTotal);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ObjectToolboxRender(CObjectToolbox* _this, CGraphics* pGraphics, CGameMatrix* matWorld, CGameMatrix* matTotal, int iIndex)
    {
        ObjectToolboxDraw(_this, pGraphics, matWorld, matTotal, iIndex);
        return true;
    }

    public static void DestroyMaterial(C3DObjectOpenGL.CMaterial* _this)
    {
    }

    public static void ModelGroupDestroy(C3DModel.CGroup* _this)
    {
    }

    [SpecialName]
    public static CEventBase* EventBaseInit(CEventBase* _this)
    {
        *(int*)((byte*)_this + 0x04) = 0;
        *(int*)((byte*)_this + 0x08) = 0;
        return _this;
    }

    /// <summary>
    /// The first event of the manager's list (at +4) whose ID is iID, else null.
    /// </summary>
    public static CEventBase* EventManagerFindEvent(CEventManager* _this, int iID)
    {
        std.EventVector* list = (std.EventVector*)((byte*)_this + 4);
        std.EventVector.iterator* it = (std.EventVector.iterator*)@new(8U);
        CEventBase* found = null;
        EventVectorBegin(list, it);
        for (uint i = EventVectorSize(list); i != 0 && found == null; i--)
        {
            CEventBase* pEvent = (CEventBase*)*(int*)EventIteratorGet(it);
            if (EventBaseGetID(pEvent) == iID)
            {
                found = pEvent;
            }
            EventIteratorAdvance(it, 1);
        }
        delete(it);
        return found;
    }

    /// <summary>
    /// Builds the CEventManager at +24: its event list at +4 holds the main event, which is current.
    /// The manager keeps the resource manager at +24 and the current event at +0x1C (8 bytes).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ResourceManagerCreate(CResourceManager* _this, CWindow* pWindow, int hDC, int iWidth, int iHeight)
    {
        CEventManager* pManager = (CEventManager*)@new(36U);
        if (pManager == null)
        {
            return false;
        }
        *(int*)((byte*)_this + 24) = (int)pManager;
        *(int*)((byte*)pManager + 24) = (int)_this;
        std.EventVector* list = (std.EventVector*)((byte*)pManager + 4);
        EventVectorConstruct(list);
        CEventMain* pMain = (CEventMain*)@new(16U);
        if (pMain == null || !EventVectorBuy(list, 1U))
        {
            delete(pMain);
            return false;
        }
        EventBaseInit((CEventBase*)pMain);
        int first = *(int*)((byte*)list + 4);
        *(int*)first = (int)pMain;
        *(int*)((byte*)list + 8) = first + 4;
        EventManagerSetEvent(pManager, EventMainAsEventBase(pMain));
        return EventMainCreate(pMain, _this);
    }

    /// <summary>
    /// Releases what ResourceManagerCreate built and clears +24, so a second call does nothing.
    /// </summary>
    public static void ResourceManagerRelease(CResourceManager* _this)
    {
        CEventManager* pManager = (CEventManager*)*(int*)((byte*)_this + 24);
        if (pManager == null)
        {
            return;
        }
        std.EventVector* list = (std.EventVector*)((byte*)pManager + 4);
        if (EventVectorSize(list) != 0)
        {
            CEventMain* pMain = (CEventMain*)*(int*)*(int*)((byte*)list + 4);
            EventMainRelease(pMain);
            delete(pMain);
        }
        EventVectorTidy(list);
        delete(pManager);
        *(int*)((byte*)_this + 24) = 0;
    }

    /// <summary>
    /// Each frame: a requested ID other than the current event's makes the event of that ID (or
    /// none) current; then the current event, if any, updates.
    /// </summary>
    public static void EventManagerUpdate(int pEventManager, int iEventID)
    {
        CEventManager* pManager = (CEventManager*)pEventManager;
        CEventBase* pEvent = (CEventBase*)*(int*)((byte*)pManager + 0x1C);
        if (pEvent == null || EventBaseGetID(pEvent) != iEventID)
        {
            EventManagerSetEvent(pManager, iEventID);
            pEvent = (CEventBase*)*(int*)((byte*)pManager + 0x1C);
        }
        if (pEvent != null)
        {
            EventMainUpdate((CEventMain*)pEvent);
        }
    }

    public static void EventManagerRender(int pEventManager)
    {
        CEventBase* pEvent = (CEventBase*)*(int*)((byte*)pEventManager + 0x1C);
        if (pEvent != null)
        {
            EventMainRender((CEventMain*)pEvent);
        }
    }

    /// <summary>
    /// Loads a .bmp file in mode 0: the headers at +0x1C, the bits at +0x20 and +0x18, the size at
    /// +0x24 and +0x28, and a memory DC at +0x2C holding a bitmap (+0x30) made from them. False, with
    /// the DIB untouched, when the file can't be read or isn't a bitmap.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool DibLoad(CDIB* _this, sbyte* szFilePath)
    {
        byte[] file;
        try
        {
            file = File.ReadAllBytes(new string(szFilePath));
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            return false;
        }
        // A BITMAPFILEHEADER (14 bytes, "BM", the bits' offset at 10) and a BITMAPINFOHEADER (40 bytes
        // at least: width at 18, height at 22) come before the bits.
        int offBits = file.Length >= 54 ? BitConverter.ToInt32(file, 10) : 0;
        if (file.Length < 54 || file[0] != 'B' || file[1] != 'M' || offBits < 54 || offBits > file.Length)
        {
            return false;
        }
        byte* pInfo = (byte*)@new((uint)(offBits - 14));
        byte* pBits = (byte*)@new((uint)(file.Length - offBits));
        Marshal.Copy(file, 14, (nint)pInfo, offBits - 14);
        Marshal.Copy(file, offBits, (nint)pBits, file.Length - offBits);
        *(int*)((byte*)_this + 0x04) = 0;
        *(int*)((byte*)_this + 0x1C) = (int)pInfo;
        *(int*)((byte*)_this + 0x20) = (int)pBits;
        *(int*)((byte*)_this + 0x18) = (int)pBits;
        *(int*)((byte*)_this + 0x24) = *(int*)(pInfo + 4);
        *(int*)((byte*)_this + 0x28) = *(int*)(pInfo + 8);
        // CBM_INIT (4) fills the bitmap from the bits; DIB_RGB_COLORS (0) reads the colour table as RGB.
        HDC__* hScreen = GetDC(null);
        void* hBitmap = CreateDIBitmap(hScreen, pInfo, 4U, pBits, (tagBITMAPINFO*)pInfo, 0U);
        ReleaseDC(null, hScreen);
        HDC__* hDC = CreateCompatibleDC(null);
        SelectObject(hDC, hBitmap);
        *(int*)((byte*)_this + 0x2C) = (int)hDC;
        *(int*)((byte*)_this + 0x30) = (int)hBitmap;
        return true;
    }

    /// <summary>
    /// Clears the colour and depth buffers and pushes the matrix that OpenGLEndScene pops.
    /// </summary>
    public static void OpenGLClear(CGraphicsOpenGL* _this)
    {
        // GL_COLOR_BUFFER_BIT (0x4000) | GL_DEPTH_BUFFER_BIT (0x100).
        glClear(0x4100U);
        glPushMatrix();
    }

    /// <summary>
    /// The start: the application on a visible 640 x 480 window, then its message loop. Each message
    /// goes to WindowProc, WM_QUIT (0x12) ends the loop, and a pass with no message waiting runs
    /// WindowApplicationIdle.
    /// </summary>
    public static int Main()
    {
        CWindowApplication* app = (CWindowApplication*)@new(1064U);
        HWND__* hWnd;
        // WS_OVERLAPPEDWINDOW | WS_VISIBLE, at CW_USEDEFAULT.
        fixed (byte* szClass = "STATIC"u8)
        {
            hWnd = CreateWindowExA(0U, (sbyte*)szClass, null, 0x10CF0000U, unchecked((int)0x80000000), unchecked((int)0x80000000), 640, 480, null, null, null, null);
        }
        *(int*)((byte*)app + 4) = (int)hWnd;
        *(int*)((byte*)app + 1036) = 640;
        *(int*)((byte*)app + 1040) = 480;
        if (!WindowApplicationCreate(app))
        {
            WindowApplicationRelease(app);
            delete(app);
            return 1;
        }
        // The 32-bit MSG: hwnd, message, wParam, lParam, time, pt.
        tagMSG* msg = (tagMSG*)@new(28U);
        while (true)
        {
            if (PeekMessageA(msg, null, 0U, 0U, 1U) == 0)
            {
                WindowApplicationIdle(app);
                continue;
            }
            if (*(uint*)((byte*)msg + 4) == 0x12U)
            {
                break;
            }
            WindowProc((CWindow*)app, (HWND__*)*(int*)msg, *(uint*)((byte*)msg + 4), *(uint*)((byte*)msg + 8), *(int*)((byte*)msg + 12));
        }
        WindowApplicationRelease(app);
        delete(msg);
        delete(app);
        return 0;
    }
}
