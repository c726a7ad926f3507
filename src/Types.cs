// The native classes, Windows handles and std containers that Module works on. Every one is reached
// only through a pointer and raw byte offsets (see Module's functions), so each is an empty struct.

internal struct C3DModelManager { }
/// <summary>
/// Nested CGroup types give each outer class's group its own pointer type, so one model's group
/// pointer cannot be passed where another's is expected.
/// </summary>
internal struct C3DModel { internal struct CGroup { } }
internal struct C3DModelDXFOpenGL { internal struct CGroup { } }
/// <summary>
/// These structs have no fields, so sizeof gives 1, not the native size. Callers therefore allocate
/// with explicit byte counts, as the tests' New&lt;T&gt;(size) does.
/// </summary>
internal struct C3DObjectOpenGL
{
    internal struct CFace { }
    internal struct CGroup { }
    internal struct CJDIB { }
    internal struct CMaterial { }
    internal struct CMatrix { }
    internal struct CRotate { }
    internal struct CVector { }
    internal struct CVector4 { }
    internal struct CVertex { }
}
internal struct CBar { }
internal struct CDIB { }
internal struct CDisplay { }
internal struct CEventBase { }
internal struct CEventMain { }
internal struct CEventManager { }
internal struct CEventTitle { }
internal struct CFaceView { }
internal struct CFile { }
internal struct CGameBox { }
internal struct CGameColor { }
internal struct CGameFace { }
internal struct CGameMatrix { }
internal struct CGameRGB { }
internal struct CGameRect { }
internal struct CGameVec2 { }
internal struct CGameVec3 { }
internal struct CGameVec4 { }
internal struct CGraphics { }
internal struct CGraphicsOpenGL { }
internal struct CGraphicsOpenGLRender { }
internal struct CIcon { }
internal struct CObjectBase { }
/// <summary>
/// This CFace is a separate type from C3DObjectOpenGL.CFace and Game.CFace. Pointers to them do not
/// convert without a cast.
/// </summary>
internal struct CObjectBlock { internal struct CFace { } }
internal struct CObjectBlockGroup { }
internal struct CObjectBlockManager { }
internal struct CObjectCast { internal struct CGoal { } }
internal struct CObjectCastManager { }
internal struct CObjectShape { }
internal struct CObjectTask { }
internal struct CObjectToolbox { }
internal struct CObjectToolboxEdit { }
internal struct CObjectView { }
internal struct CObjectViewManager { }
internal struct CResourceManager { }
internal struct CWindow { }
internal struct CWindowApplication { }
/// <summary>
/// Pointers to these stand for Windows handles. The tests pass them around and store them in 32-bit
/// int fields.
/// </summary>
internal struct HBRUSH__ { }
internal struct HDC__ { }
internal struct HGLRC__ { }
internal struct HICON__ { }
internal struct HINSTANCE__ { }
internal struct HWND__ { }
internal struct _devicemodeA { }
internal struct _iobuf { }
internal struct tagBITMAPINFO { }
internal struct tagMSG { }

// The face of three points that FaceCreate and FaceRelease work on (Module.Application.cs);
// Module.3DObject.cs's CFace is another.
namespace Game
{
    internal struct CFace { }
}

namespace std
{
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct logic_error { }
    internal struct a { }
    internal struct BlockGroupAllocator { }
    /// <summary>
    /// Each vector has its own iterator and const_iterator, so iterators over different element
    /// types cannot be mixed. The tests allocate an iterator as 8 bytes.
    /// </summary>
    internal struct BlockGroupVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct BlockGroupVectorVal { }
    internal struct CharAllocator { }
    internal struct EventAllocator { }
    internal struct EventConstIterator { }
    internal struct EventIterator { }
    internal struct EventList { }
    internal struct EventVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct EventVectorVal { }
    internal struct GameFaceAllocator { }
    internal struct GameFaceVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct GameVec3Allocator { }
    internal struct GameVec3Vector { }
    internal struct GroupAllocator { }
    internal struct GroupVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct GroupVectorVal { }
    internal struct IconAllocator { }
    internal struct IconVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct IconVectorVal { }
    internal struct MaterialAllocator { }
    internal struct MaterialVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct MaterialVectorVal { }
    internal struct ModelAllocator { }
    internal struct ModelGroupAllocator { }
    internal struct ModelGroupVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct ModelGroupVectorVal { }
    internal struct ModelVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct ModelVectorVal { }
    internal struct ObjectBlockAllocator { }
    internal struct ObjectBlockVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct ObjectBlockVectorVal { }
    internal struct ObjectCastAllocator { }
    internal struct ObjectCastVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct ObjectCastVectorVal { }
    internal struct ObjectShapeAllocator { }
    internal struct ObjectShapeVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct ObjectShapeVectorVal { }
    internal struct ObjectViewAllocator { }
    /// <summary>
    /// The tests lay this out in 16 bytes, with the first-slot pointer at byte 4 and the end
    /// pointer at byte 8. EventVector is read the same way.
    /// </summary>
    internal struct ObjectViewVector { internal struct iterator { } internal struct const_iterator { } }
    internal struct ObjectViewVectorVal { }
    internal struct StringVal { }
    /// <summary>
    /// The tests allocate 28 bytes. Short text sits inline from byte 4, and the int at byte 24
    /// reads 15 while inline and 31 after holding 20 characters.
    /// </summary>
    internal struct basic_string { }
}
