/*
 * Implements, over raw pointers, the constructors, destructors and helpers that a 3D object module
 * needs: small vector, matrix and quaternion math, cleanup for vertex, bitmap and material
 * objects, two 32-bit pointer vectors (for CGroup* and CMaterial*) with their iterators,
 * allocators and range-copy helpers, and a rectangle and bar widget. Every routine reads or writes
 * fields at fixed float, int or byte offsets from the object pointer, so each struct layout must
 * match these offsets exactly. A pointer vector keeps its first, last and end-of-storage addresses
 * as 32-bit words 1 to 3. BuyGroupVector and BuyMaterialVector allocate storage, iterators step 4
 * bytes per element, and Tidy or Destroy free the storage and clear those words.
 */
using CFace = C3DObjectOpenGL.CFace;
using CGroup = C3DObjectOpenGL.CGroup;
using CJDIB = C3DObjectOpenGL.CJDIB;
using CMaterial = C3DObjectOpenGL.CMaterial;
using CMatrix = C3DObjectOpenGL.CMatrix;
using CRotate = C3DObjectOpenGL.CRotate;
using CVector = C3DObjectOpenGL.CVector;
using CVector4 = C3DObjectOpenGL.CVector4;
using CVertex = C3DObjectOpenGL.CVertex;

unsafe partial class Module
{
    #region Vertex Implementation

    /// <summary>
    /// Lays the vertex out as eight floats in bytes 0 to 31, then two ints at bytes 32 and 36;
    /// every one of them starts at zero.
    /// </summary>
    public static CVertex* ConstructVertex(CVertex* _this)
    {
        float* components = (float*)_this;
        for (int i = 0; i < 8; i++)
            components[i] = 0.0f;
        // Both ints begin at zero because DestroyVertex treats a zero in the int at byte 36 as
        // nothing to free.
        int* links = (int*)((byte*)_this + 32);
        links[0] = 0;
        links[1] = 0;
        return _this;
    }

    // Vertex destructor
    public static void DestroyVertex(CVertex* _this)
    {
        // Only the int at byte 36 is released, through delete_array. The int at byte 32 is left
        // alone.
        int* link = (int*)((byte*)_this + 36);
        uint nextVertex = (uint)*link;
        if (nextVertex != 0u)
        {
            // The field is cleared after the release, so a second call finds zero and frees
            // nothing.
            Module.delete_array((void*)nextVertex);
            *link = 0;
        }
    }

    #endregion

    #region Vector Implementation

    public static CVector* ConstructVector(CVector* _this)
    {
        float* c = (float*)_this;
        c[0] = 0.0f;
        c[1] = 0.0f;
        c[2] = 0.0f;
        return _this;
    }

    public static CVector* ConstructVector(CVector* _this, float X, float Y, float Z)
    {
        float* c = (float*)_this;
        c[0] = X;
        c[1] = Y;
        c[2] = Z;
        return _this;
    }

    /// <summary>
    /// A vector owns no memory, so there is nothing to release.
    /// </summary>
    public static void DestroyVector(CVector* _this)
    {
    }

    // dot product: _this * V
    public static float DotProduct(CVector* _this, CVector* V)
    {
        float* u = (float*)_this;
        float* w = (float*)V;
        // Sums z, y, then x products; for example (1,2,3)·(4,5,6) = 18 + 10 + 4 = 32.
        return w[2] * u[2] + w[1] * u[1] + w[0] * u[0];
    }

    #endregion

    #region Matrix Implementation

    public static CMatrix* ConstructMatrix(CMatrix* _this)
    {
        // A zeroed matrix has no 1s on its diagonal; call LoadIdentity when an identity is needed.
        float* m = (float*)_this;
        for (int i = 0; i < 16; i++)
            m[i] = 0.0f;
        return _this;
    }

    // Matrix copy constructor: copies all 16 floats
    public static CMatrix* ConstructMatrix(CMatrix* _this, CMatrix* other)
    {
        float* dst = (float*)_this;
        float* src = (float*)other;
        for (int i = 0; i < 16; i++)
            dst[i] = src[i];
        return _this;
    }

    // LoadIdentity: clear all 16 floats to identity
    public static void LoadIdentity(CMatrix* _this)
    {
        float* m = (float*)_this;
        // Off-diagonal slots are cleared first, then indices 0, 5, 10 and 15 (the diagonal of a
        // 4x4 held as 16 floats) are set to 1.
        m[7] = 0.0f; m[6] = 0.0f; m[4] = 0.0f; m[3] = 0.0f; m[2] = 0.0f; m[1] = 0.0f;
        m[14] = 0.0f; m[13] = 0.0f; m[12] = 0.0f; m[11] = 0.0f; m[9] = 0.0f; m[8] = 0.0f;
        m[15] = 1.0f; m[10] = 1.0f; m[5] = 1.0f; m[0] = 1.0f;
    }

    // Set matrix from 4 vectors (each vector is a column)
    public static void SetMatrixFromVectors(CMatrix* _this, CVector* vV1, CVector* vV2, CVector* vV3, CVector* vV4)
    {
        // Loading the identity first leaves indices 3, 7 and 11 at 0 and index 15 at 1, because
        // the assignments below never touch those slots.
        Module.LoadIdentity(_this);
        float* m = (float*)_this;
        float* v1 = (float*)vV1;
        float* v2 = (float*)vV2;
        float* v3 = (float*)vV3;
        float* v4 = (float*)vV4;
        // Each vector fills three floats of one block of four: vV1 goes to 0..2, vV2 to 4..6, vV3
        // to 8..10 and vV4 to 12..14.
        m[0] = v1[0];
        m[1] = v1[1];
        m[2] = v1[2];
        m[4] = v2[0];
        m[5] = v2[1];
        m[6] = v2[2];
        m[8] = v3[0];
        m[9] = v3[1];
        m[10] = v3[2];
        m[12] = v4[0];
        m[13] = v4[1];
        m[14] = v4[2];
    }

    #endregion

    #region Vector4 Implementation

    public static CVector4* ConstructVector4(CVector4* _this)
    {
        float* c = (float*)_this;
        c[0] = 0.0f;
        c[1] = 0.0f;
        c[2] = 0.0f;
        // Defaults to (0,0,0,1), which GetAxisAngle reads as angle 0 with a zero axis.
        c[3] = 1.0f;
        return _this;
    }

    // Vector4 copy from Vertex (x,y,z from vertex, w=1)
    public static CVector4* ConstructVector4(CVector4* _this, CVertex* v)
    {
        float* dst = (float*)_this;
        // Only the first three floats of the vertex are read; its remaining fields do not matter
        // here.
        float* src = (float*)v;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        dst[3] = 1.0f;
        return _this;
    }

    // Vector4 copy constructor
    public static CVector4* ConstructVector4(CVector4* _this, CVector4* v)
    {
        float* dst = (float*)_this;
        float* src = (float*)v;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        dst[3] = src[3];
        return _this;
    }

    // Vector4 from individual components
    public static CVector4* ConstructVector4(CVector4* _this, float _x, float _y, float _z, float _w)
    {
        float* c = (float*)_this;
        c[0] = _x;
        c[1] = _y;
        c[2] = _z;
        c[3] = _w;
        return _this;
    }

    // Vector4 scale: Result = (*this) * w
    public static CVector4* ScaleVector4(CVector4* _this, CVector4* result, float w)
    {
        float* src = (float*)_this;
        float* dst = (float*)result;
        float scaledY, scaledZ;
        // All four components are scaled, w included; for example (1,2,3,1) scaled by 2 gives
        // (2,4,6,2). Each product comes from its own source slot before that slot is written, so
        // _this and result may be the same vector.
        float scaledW = src[3] * w;
        scaledZ = src[2] * w;
        scaledY = src[1] * w;
        dst[0] = src[0] * w;
        dst[1] = scaledY;
        dst[2] = scaledZ;
        dst[3] = scaledW;
        return result;
    }

    // Vector4 -> axis-angle rotation (x,y,z = axis*sin(theta/2), w = cos(theta/2))
    public static void GetAxisAngle(CVector4* _this, CVector* v, float* fTheta)
    {
        float* q = (float*)_this;
        float* axis = (float*)v;
        float angle, halfAngle, sinHalf;

        float wCos = q[3];
        // The angle is 2·acos(w); for example w = 0.7071 gives acos = π/4 and an angle of π/2, so
        // sinHalf = 0.7071 and the axis is the x,y,z part divided by 0.7071.
        angle = (float)acos(wCos) * 2.0f;
        *fTheta = angle;
        halfAngle = angle / 2.0f;
        sinHalf = (float)sin(halfAngle);

        // sinHalf is zero when the angle is 0, for example w = 1. Dividing by it would fail, so
        // the axis is set to zero instead.
        if (sinHalf != 0.0f)
        {
            axis[0] = q[0] / sinHalf;
            axis[1] = q[1] / sinHalf;
            axis[2] = q[2] / sinHalf;
        }
        else
        {
            axis[0] = 0.0f;
            axis[1] = 0.0f;
            axis[2] = 0.0f;
        }
    }

    // axis-angle -> Vector4 rotation quaternion
    public static void SetAxisAngle(CVector4* _this, CVector* v, float fTheta)
    {
        float* q = (float*)_this;
        float* axis = (float*)v;
        // The axis is used as given and is not normalized here, so the result is a unit quaternion
        // only if the axis has length 1.
        float halfTheta = fTheta / 2.0f;

        // Example: axis (0,0,1) with fTheta = π gives halfTheta = π/2, so q = (0,0,1,cos(π/2)),
        // and cos(π/2) is about 0.
        q[0] = axis[0] * (float)sin(halfTheta);
        q[1] = axis[1] * (float)sin(halfTheta);
        q[2] = axis[2] * (float)sin(halfTheta);

        float wVal = (float)cos(halfTheta);
        q[3] = wVal;

        // The clamp keeps w inside [-1,1], the range GetAxisAngle passes to acos.
        if (wVal > 1.0f)
            q[3] = 1.0f;
        if (q[3] < -1.0f)
            q[3] = -1.0f;
    }

    // Vector4 normalize: result = this / length
    public static CVector4* NormalizeVector4(CVector4* _this, CVector4* result)
    {
        float* src = (float*)_this;
        float* dst = (float*)result;
        float x, y, z, w;

        w = src[3];
        z = src[2];
        y = src[1];
        x = src[0];

        // Example: (0,3,0,4) has a sum of squares of 25, so invLen is 0.2 and the result is
        // (0,0.6,0,0.8). A zero-length input gives an infinite invLen, and 0 times infinity makes
        // each component NaN.
        float sumSq = x * x + y * y + z * z + w * w;
        float invLen = 1.0f / (float)sqrt(sumSq);

        float nw = invLen * src[3];
        float nz = invLen * src[2];
        float ny = src[1] * invLen;

        // Each output component is computed from its own source value before that slot is written,
        // so _this and result may be the same vector.
        dst[0] = src[0] * invLen;
        dst[1] = ny;
        dst[2] = nz;
        dst[3] = nw;
        return result;
    }

    #endregion

    #region Rotate Implementation

    public static CRotate* ConstructRotate(CRotate* _this)
    {
        // Unlike ConstructVector4, all four components, including the fourth, start at 0.
        float* c = (float*)_this;
        c[0] = 0.0f;
        c[1] = 0.0f;
        c[2] = 0.0f;
        c[3] = 0.0f;
        return _this;
    }

    // Rotate destructor (empty)
    public static void DestroyRotate(CRotate* _this)
    {
    }

    #endregion

    #region Face Implementation

    public static CFace* ConstructFace(CFace* _this)
    {
        // Three shorts sit at bytes 0 to 5. Bytes 6 to 19 are not initialized here.
        short* indices = (short*)_this;
        indices[0] = 0;
        indices[1] = 0;
        indices[2] = 0;
        // Twelve floats sit at bytes 20 to 67, followed by one int at byte 68; all of them start
        // at zero.
        float* values = (float*)((byte*)_this + 20);
        for (int i = 0; i < 12; i++)
            values[i] = 0.0f;
        *(int*)((byte*)_this + 68) = 0;
        return _this;
    }

    // Face destructor (empty)
    public static void DestroyFace(CFace* _this)
    {
    }

    #endregion

    #region CMaterial Implementation

    // CMaterial deleting destructor
    public static void* DeleteMaterial(CMaterial* _this, uint _Flags)
    {
        // Bit 0 of _Flags decides whether the memory itself is released after DestroyMaterial runs.
        // When it is set, the returned pointer is already freed and must not be dereferenced.
        DestroyMaterial(_this);
        if ((_Flags & 1) != 0)
            delete(_this);

        return _this;
    }

    #endregion

    #region CJDIB Implementation

    // CJDIB destructor
    public static void DestroyJDIB(CJDIB* _this)
    {
        // The object is read as an array of 32-bit ints, so field n is at byte 4·n, and the
        // pointer fields hold 32-bit addresses.
        int* fields = (int*)_this;

        // Fields 5 and 2 are released whenever they are non-zero, whatever the value of field 1.
        uint textureId = (uint)fields[5];
        if (textureId != 0)
        {
            Module.delete_array((void*)textureId);
        }

        uint alphaTex = (uint)fields[2];
        if (alphaTex != 0)
        {
            Module.delete_array((void*)alphaTex);
        }

        // Field 1 chooses which buffers the object owns. With 1, only field 7 is freed; with 0,
        // fields 3, 8 and 9 are freed. With any other value none of these four are freed.
        if (fields[1] == 1)
        {
            uint colorData = (uint)fields[7];
            if (colorData != 0)
            {
                Module.delete_array((void*)colorData);
            }
        }

        if (fields[1] == 0)
        {
            uint pixelBuffer = (uint)fields[3];
            if (pixelBuffer != 0)
            {
                Module.delete_array((void*)pixelBuffer);
            }
        }

        // Field 6, like fields 5 and 2, is freed on any mode.
        uint zBufferArray = (uint)fields[6];
        if (zBufferArray != 0)
        {
            Module.delete_array((void*)zBufferArray);
        }

        if (fields[1] == 0)
        {
            // These two buffers go through delete rather than delete_array, so they must have come
            // from the matching allocator.
            uint bitmapPtr = (uint)fields[8];
            if (bitmapPtr != 0)
            {
                delete((void*)bitmapPtr);
            }

            uint rgbColorTable = (uint)fields[9];
            if (rgbColorTable != 0)
            {
                delete((void*)rgbColorTable);
            }
        }

        // The handles at fields 12 and 13 go to the Win32 GDI calls DeleteDC and DeleteObject
        // unconditionally, after all heap buffers have been released.
        DeleteDC(*(HDC__**)(fields + 12));
        DeleteObject(*(void**)(fields + 13));
    }

    #endregion

    #region size() Implementations

    // vector<CGroup*>::size()
    public static uint GroupVectorSize(std.GroupVector* _this)
    {
        int* p = (int*)_this;
        uint first = (uint)p[1];
        int result;
        if (first == 0)
        {
            result = 0;
        }
        else
        {
            // The count is (last - first) >> 2 because each element is a 4-byte pointer; for
            // example first 0x1000 and last 0x100C give 12 >> 2 = 3. A null first pointer means no
            // storage, so the size is 0.
            result = p[2] - (int)first >> 2;
        }
        return (uint)result;
    }

    // vector<CMaterial*>::size()
    public static uint MaterialVectorSize(std.MaterialVector* _this)
    {
        int* p = (int*)_this;
        uint first = (uint)p[1];
        int result;
        if (first == 0)
        {
            result = 0;
        }
        else
        {
            // Same calculation as GroupVectorSize: word 1 is the first element, word 2 is one past
            // the last.
            result = p[2] - (int)first >> 2;
        }
        return (uint)result;
    }

    #endregion

    #region vector<CGroup*> Implementation

    // vector<CGroup*> default constructor
    public static std.GroupVector* ConstructGroupVector(std.GroupVector* _this)
    {
        int* p = (int*)_this;
        // Word 0 is not touched by any routine in this file; words 1 to 3 (first, last, end of
        // storage) start at null.
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
        return _this;
    }

    // vector<CGroup*> destructor
    public static void DestroyGroupVector(std.GroupVector* _this)
    {
        int* p = (int*)_this;
        uint first = (uint)p[1];
        // Only the pointer array is released. The CGroup objects it points to are not deleted
        // here.
        if (first != 0)
        {
            delete((void*)first);
        }
        // Clearing all three words leaves the vector in the same state as a freshly constructed
        // one.
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
    }

    // vector<CGroup*>::begin()
    public static std.GroupVector.iterator* GroupVectorBegin(std.GroupVector* _this, std.GroupVector.iterator* result)
    {
        *(int*)result = ((int*)_this)[1];
        // An iterator is a single 32-bit word holding an element address, so begin copies word 1;
        // an empty vector gives a null iterator.
        return result;
    }

    // vector<CGroup*> iterator default constructor
    public static std.GroupVector.iterator* ConstructGroupIterator(std.GroupVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    // vector<CGroup*> iterator constructor from pointer
    public static std.GroupVector.iterator* ConstructGroupIterator(std.GroupVector.iterator* _this, CGroup** _Ptr)
    {
        *(CGroup***)_this = _Ptr;
        return _this;
    }

    // vector<CGroup*> iterator operator* (dereference)
    public static CGroup** DereferenceGroupIterator(std.GroupVector.iterator* _this)
    {
        // Returns the address stored in the iterator, which is the slot itself, not the CGroup
        // pointer held in it.
        return *(CGroup***)_this;
    }

    // vector<CGroup*> iterator operator+=
    public static std.GroupVector.iterator* AdvanceGroupIterator(std.GroupVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        // The offset is shifted left by 2 to turn elements into bytes; for example _Off = 3 moves
        // the address 12 bytes, and a negative _Off moves it back.
        return _this;
    }

    // vector<CGroup*> const_iterator default constructor
    public static std.GroupVector.const_iterator* ConstructGroupConstIterator(std.GroupVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    // vector<CGroup*> const_iterator constructor from pointer
    public static std.GroupVector.const_iterator* ConstructGroupConstIterator(std.GroupVector.const_iterator* _this, CGroup** _Ptr)
    {
        *(CGroup***)_this = _Ptr;
        return _this;
    }

    // vector<CGroup*> const_iterator operator* (dereference)
    public static CGroup** DereferenceGroupConstIterator(std.GroupVector.const_iterator* _this)
    {
        return *(CGroup***)_this;
    }

    // vector<CGroup*>: allocate storage for _Capacity elements
    public static bool BuyGroupVector(std.GroupVector* _this, uint _Capacity)
    {
        // The three words are cleared before any check, so a zero capacity still leaves a valid
        // empty vector.
        int* p = (int*)_this;
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
        if (_Capacity == 0u)
        {
            // false means no storage was allocated and first is still null.
            return false;
        }
        // 1073741823 is the largest count whose byte size (count * 4) still fits in 32 bits.
        // Larger requests go to GroupVectorLengthError before the multiply.
        if (1073741823u < _Capacity)
        {
            GroupVectorLengthError(_this);
        }
        // Example: _Capacity 10 gives 40 bytes, so first = last = the new block and end of storage
        // = first + 40.
        uint byteCount = _Capacity * 4u;
        int first = (int)@new(byteCount);
        p[1] = first;
        p[2] = first;
        // last equals first, so the new vector has size 0 and room for _Capacity elements.
        p[3] = (int)byteCount + first;
        return true;
    }

    // vector<CGroup*>: destroy range (pointers need no destruction)
    public static void DestroyGroupRange(std.GroupVector* _this, CGroup** _First, CGroup** _Last)
    {
    }

    // vector<CGroup*>: release storage
    public static void TidyGroupVector(std.GroupVector* _this)
    {
        int* p = (int*)_this;
        uint first = (uint)p[1];
        if (first != 0)
        {
            // Has the same effect as DestroyGroupVector: frees the array, not the pointed-to
            // groups, and nulls all three words.
            delete((void*)first);
        }
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
    }

    // vector<CGroup*>::max_size()
    public static uint GroupVectorMaxSize(std.GroupVector* _this)
    {
        // 1073741823 is the largest count of 4-byte pointers whose byte size fits in 32 bits, the
        // same limit BuyGroupVector checks.
        return 1073741823;
    }

    #endregion

    #region vector<CMaterial*> Implementation

    // vector<CMaterial*> default constructor
    public static std.MaterialVector* ConstructMaterialVector(std.MaterialVector* _this)
    {
        int* p = (int*)_this;
        // Same layout as the group vector: words 1 to 3 are first, last and end of storage.
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
        return _this;
    }

    // vector<CMaterial*> destructor
    public static void DestroyMaterialVector(std.MaterialVector* _this)
    {
        int* p = (int*)_this;
        uint first = (uint)p[1];
        if (first != 0)
        {
            // Releases only the pointer array; the CMaterial objects stay alive.
            delete((void*)first);
        }
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
    }

    // vector<CMaterial*>::begin()
    public static std.MaterialVector.iterator* MaterialVectorBegin(std.MaterialVector* _this, std.MaterialVector.iterator* result)
    {
        *(int*)result = ((int*)_this)[1];
        // Copies word 1, the first-element address, into the one-word iterator.
        return result;
    }

    // vector<CMaterial*> iterator default constructor
    public static std.MaterialVector.iterator* ConstructMaterialIterator(std.MaterialVector.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    // vector<CMaterial*> iterator constructor from pointer
    public static std.MaterialVector.iterator* ConstructMaterialIterator(std.MaterialVector.iterator* _this, CMaterial** _Ptr)
    {
        *(CMaterial***)_this = _Ptr;
        return _this;
    }

    // vector<CMaterial*> iterator operator* (dereference)
    public static CMaterial** DereferenceMaterialIterator(std.MaterialVector.iterator* _this)
    {
        return *(CMaterial***)_this;
    }

    // vector<CMaterial*> iterator operator+=
    public static std.MaterialVector.iterator* AdvanceMaterialIterator(std.MaterialVector.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + (_Off << 2);
        // Each step is 4 bytes, one CMaterial pointer.
        return _this;
    }

    // vector<CMaterial*> const_iterator default constructor
    public static std.MaterialVector.const_iterator* ConstructMaterialConstIterator(std.MaterialVector.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    // vector<CMaterial*> const_iterator constructor from pointer
    public static std.MaterialVector.const_iterator* ConstructMaterialConstIterator(std.MaterialVector.const_iterator* _this, CMaterial** _Ptr)
    {
        *(CMaterial***)_this = _Ptr;
        return _this;
    }

    // vector<CMaterial*> const_iterator operator* (dereference)
    public static CMaterial** DereferenceMaterialConstIterator(std.MaterialVector.const_iterator* _this)
    {
        return *(CMaterial***)_this;
    }

    // vector<CMaterial*>: allocate storage for _Capacity elements
    public static bool BuyMaterialVector(std.MaterialVector* _this, uint _Capacity)
    {
        int* p = (int*)_this;
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // Same limit and the same order of checks as BuyGroupVector; an oversized count goes to
        // MaterialVectorLengthError before the multiply.
        if (1073741823u < _Capacity)
        {
            MaterialVectorLengthError(_this);
        }
        uint byteCount = _Capacity * 4u;
        int first = (int)@new(byteCount);
        p[1] = first;
        p[2] = first;
        p[3] = (int)byteCount + first;
        return true;
    }

    // vector<CMaterial*>: destroy range (pointers need no destruction)
    public static void DestroyMaterialRange(std.MaterialVector* _this, CMaterial** _First, CMaterial** _Last)
    {
    }

    // vector<CMaterial*>: release storage
    public static void TidyMaterialVector(std.MaterialVector* _this)
    {
        int* p = (int*)_this;
        uint first = (uint)p[1];
        if (first != 0)
        {
            delete((void*)first);
        }
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
    }

    // vector<CMaterial*>::max_size()
    public static uint MaterialVectorMaxSize(std.MaterialVector* _this)
    {
        return 1073741823;
    }

    #endregion

    #region Allocator Implementation

    // CGroup* vector value holder constructor
    public static std.GroupVectorVal* ConstructGroupVectorValue(std.GroupVectorVal* _this, std.GroupAllocator* _Al)
    {
        // The allocator holds no state, so there is nothing to copy from _Al.
        return _this;
    }

    // CGroup* allocator default constructor
    public static std.GroupAllocator* ConstructGroupAllocator(std.GroupAllocator* _this)
    {
        return _this;
    }

    // CGroup* allocator copy constructor
    public static std.GroupAllocator* ConstructGroupAllocator(std.GroupAllocator* _this, std.GroupAllocator* other)
    {
        return _this;
    }

    // CGroup* allocator deallocate
    public static void DeallocateGroups(std.GroupAllocator* _this, CGroup** _Ptr, uint count)
    {
        // count is not used; the whole block goes back through delete regardless of how many
        // elements it held.
        delete(_Ptr);
    }

    // CGroup* allocator allocate
    public static CGroup** AllocateGroups(std.GroupAllocator* _this, uint _Count)
    {
        // The byte size is _Count << 2; for example 5 pointers need 20 bytes.
        return (CGroup**)@new(_Count << 2);
    }

    // CGroup* allocator max_size()
    public static uint GroupAllocatorMaxSize(std.GroupAllocator* _this)
    {
        return 1073741823;
    }

    // CMaterial* vector value holder constructor
    public static std.MaterialVectorVal* ConstructMaterialVectorValue(std.MaterialVectorVal* _this, std.MaterialAllocator* _Al)
    {
        return _this;
    }

    // CMaterial* allocator default constructor
    public static std.MaterialAllocator* ConstructMaterialAllocator(std.MaterialAllocator* _this)
    {
        return _this;
    }

    // CMaterial* allocator copy constructor
    public static std.MaterialAllocator* ConstructMaterialAllocator(std.MaterialAllocator* _this, std.MaterialAllocator* other)
    {
        return _this;
    }

    // CMaterial* allocator deallocate
    public static void DeallocateMaterials(std.MaterialAllocator* _this, CMaterial** _Ptr, uint count)
    {
        // As with the group allocator, the block is freed whole and count is ignored.
        delete(_Ptr);
    }

    // CMaterial* allocator allocate
    public static CMaterial** AllocateMaterials(std.MaterialAllocator* _this, uint _Count)
    {
        return (CMaterial**)@new(_Count << 2);
    }

    // CMaterial* allocator max_size()
    public static uint MaterialAllocatorMaxSize(std.MaterialAllocator* _this)
    {
        return 1073741823;
    }

    #endregion

    #region Pointer Range Helpers

    // destroy a range of CGroup* (nothing to do)
    public static void DestroyGroupPointers(CGroup** _First, CGroup** _Last, std.GroupAllocator* _Al)
    {
    }

    // destroy a range of CMaterial* (nothing to do)
    public static void DestroyMaterialPointers(CMaterial** _First, CMaterial** _Last, std.MaterialAllocator* _Al)
    {
    }

    // allocate raw storage for _Count CGroup*
    public static CGroup** AllocateGroupBuffer(uint _Count, CGroup** hint)
    {
        // hint is not used; the call only sizes and allocates the block.
        return (CGroup**)@new(_Count << 2);
    }

    // allocate raw storage for _Count CMaterial*
    public static CMaterial** AllocateMaterialBuffer(uint _Count, CMaterial** hint)
    {
        return (CMaterial**)@new(_Count << 2);
    }

    // iterator category of a CGroup* range
    public static std._Scalar_ptr_iterator_tag GroupPointerCategory(CGroup** first, CGroup** last)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    // copy CGroup* elements, returns end of destination
    public static CGroup** CopyGroupPointers(CGroup** _First, CGroup** _Last, CGroup** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        // The byte distance is turned into a pointer count and back, which rounds it down to whole
        // 4-byte elements; for example 3 pointers give 12 bytes.
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // memmove allows the source and destination to overlap; adding byteCount gives the slot
        // just past the last copied element, for example _Dest + 12.
        return (CGroup**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    // iterator category of a CMaterial* range
    public static std._Scalar_ptr_iterator_tag MaterialPointerCategory(CMaterial** first, CMaterial** last)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    // copy CMaterial* elements, returns end of destination
    public static CMaterial** CopyMaterialPointers(CMaterial** _First, CMaterial** _Last, CMaterial** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (CMaterial**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    // destroy a range of CGroup* (nothing to do)
    public static void DestroyGroupPointers(CGroup** _First, CGroup** _Last, std.GroupAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    // fill _Count CGroup* slots with *_Val
    public static void FillGroupPointers(CGroup** _First, uint _Count, CGroup** _Val, std.GroupAllocator* allocator, std._Scalar_ptr_iterator_tag category)
    {
        uint ctr;
        CGroup** slot = _First;
        // A _Count of 0 skips the do-while entirely, so no slot is written.
        if (0 < _Count)
        {
            ctr = _Count;
            do
            {
                *(int*)slot = *(int*)_Val;
                slot = (CGroup**)((byte*)slot + 4);
                --ctr;
            } while (ctr > 0);
        }
    }

    // destroy a range of CMaterial* (nothing to do)
    public static void DestroyMaterialPointers(CMaterial** _First, CMaterial** _Last, std.MaterialAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    // fill _Count CMaterial* slots with *_Val
    public static void FillMaterialPointers(CMaterial** _First, uint _Count, CMaterial** _Val, std.MaterialAllocator* allocator, std._Scalar_ptr_iterator_tag category)
    {
        uint ctr;
        CMaterial** slot = _First;
        // Same guard as FillGroupPointers: zero slots means no write at all.
        if (0 < _Count)
        {
            ctr = _Count;
            do
            {
                *(int*)slot = *(int*)_Val;
                slot = (CMaterial**)((byte*)slot + 4);
                --ctr;
            } while (ctr > 0);
        }
    }

    // copy CGroup* elements so that they end at _Dest
    public static CGroup** CopyGroupPointersBackward(CGroup** _First, CGroup** _Last, CGroup** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // The block is placed so it ends at _Dest; for example 3 elements with _Dest at 0x2010 are
        // copied to 0x2004, and that start address is returned.
        return (CGroup**)memmove((byte*)_Dest - byteCount, _First, byteCount);
    }

    // copy CMaterial* elements so that they end at _Dest
    public static CMaterial** CopyMaterialPointersBackward(CMaterial** _First, CMaterial** _Last, CMaterial** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // The return value is the start of the copied block, as memmove returns its destination.
        return (CMaterial**)memmove((byte*)_Dest - byteCount, _First, byteCount);
    }

    // copy CGroup* elements into raw storage, returns end of destination
    public static CGroup** UninitializedCopyGroupPointers(CGroup** _First, CGroup** _Last, CGroup** _Dest, std.GroupAllocator* allocator, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // The destination needs no prior construction because plain pointers are copied
        // byte-for-byte.
        return (CGroup**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    // copy CMaterial* elements into raw storage, returns end of destination
    public static CMaterial** UninitializedCopyMaterialPointers(CMaterial** _First, CMaterial** _Last, CMaterial** _Dest, std.MaterialAllocator* allocator, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // Returns the end of the destination, the place to write the next element.
        return (CMaterial**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    #endregion

    #region CGameRect Implementation

    // CGameRect constructor (4 args: left, top, right, bottom)
    public static CGameRect* ConstructGameRect(CGameRect* _this, int _left, int _top, int _right, int _bottom)
    {
        int* r = (int*)_this;
        // Stored as ints in the order left, top, right, bottom, at offsets 0, 4, 8 and 12.
        r[0] = _left;
        r[1] = _top;
        r[2] = _right;
        r[3] = _bottom;
        return _this;
    }

    // CGameRect default constructor (zero-init)
    public static CGameRect* ConstructGameRect(CGameRect* _this)
    {
        int* r = (int*)_this;
        r[0] = 0;
        r[1] = 0;
        r[2] = 0;
        r[3] = 0;
        return _this;
    }

    // CGameRect::Set(int, int, int, int)
    public static void SetGameRect(CGameRect* _this, int _left, int _top, int _right, int _bottom)
    {
        int* r = (int*)_this;
        // Overwrites all four edges with no ordering check; left need not be less than right.
        r[0] = _left;
        r[1] = _top;
        r[2] = _right;
        r[3] = _bottom;
    }

    // CGameRect::PtInRect(int x, int y)
    public static bool GameRectContains(CGameRect* _this, int x, int y)
    {
        int* r = (int*)_this;
        int inside;

        // All four edges count as inside. With (0,0,10,10), the point (10,10) is inside but (11,5)
        // is not; if right is less than left, no point is inside.
        if (x >= r[0] && x <= r[2] && y >= r[1] && y <= r[3])
            inside = 1;
        else
            inside = 0;
        return inside != 0;
    }

    #endregion

    #region CBar Implementation

    // CBar constructor
    public static CBar* ConstructBar(CBar* _this)
    {
        *(int*)((byte*)_this + 4) = 0;
        // The int at byte 4 and the flag byte at 8 start at zero, bytes 20 and 21 start at 1, and
        // byte 22 starts at 0. The pointer at byte 0 is left unset until CreateBar.
        byte* flags = (byte*)_this;
        flags[8] = 0;
        flags[20] = 1;
        flags[21] = 1;
        flags[22] = 0;
        return _this;
    }

    // CBar destructor
    public static void DestroyBar(CBar* _this)
    {
    }

    // CBar::Create
    public static bool CreateBar(CBar* _this, CResourceManager* pResourceManager, CObjectBase* pObjectBase, bool bUseCloseButton, bool bMovable)
    {
        *(CResourceManager**)_this = pResourceManager;
        *(CObjectBase**)((byte*)_this + 4) = pObjectBase;
        *(bool*)((byte*)_this + 20) = bUseCloseButton;
        *(bool*)((byte*)_this + 21) = bMovable;
        // CreateBar fills bytes 0, 4, 20 and 21 and always reports success; bytes 8 and 22 keep
        // the values from ConstructBar.
        return true;
    }

    // CBar::Message
    public static void BarMessage(CBar* _this)
    {
    }

    // GetClassId of CBar
    public static int GetBarClassId()
    {
        // Returns a fixed id that does not depend on any instance.
        return 0x10;
    }

    #endregion
}
