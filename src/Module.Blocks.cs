    /*
     * Reads and writes game objects in raw memory at fixed byte offsets, storing every pointer as
     * a 4-byte int. It covers block faces, blocks, shapes, object positions, a pixel reader for a
     * graphics buffer, direction and angle conversions, and small vector and matrix builders.
     * Three parallel sets of routines manage growable arrays of block, block-group and shape
     * pointers. Each array keeps its first, last and end pointers at offsets 4, 8 and 12.
     * ConstructVector or Buy must set those three slots before Begin, End, Size or Capacity read
     * them, and Tidy or Destroy frees the buffer and zeroes them again.
     */
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal partial class Module
    {
        /// <summary>
        /// Current position is the three-float vector at byte 12 of the object; GetPrevPosition
        /// reads a second vector 16 bytes later, so writing one never overlaps the other.
        /// </summary>
        public unsafe static CGameVec3* GetPosition(CObjectBase* _this)
        {
            return (CGameVec3*)((byte*)_this + 12);
        }

        /// <summary>
        /// Previous position lives at byte 28, right after the 12 bytes of the current position
        /// plus 4 bytes that neither accessor touches.
        /// </summary>
        public unsafe static CGameVec3* GetPrevPosition(CObjectBase* _this)
        {
            return (CGameVec3*)((byte*)_this + 28);
        }

        /// <summary>
        /// Resets a face to active, group id 0 and no connected face, the same slots IsActive,
        /// SetGroupID and GetConnect read. It leaves the owner pointer at 0, the render byte at 9,
        /// the normal at 16 and the block pointer at 100 as they were.
        /// </summary>
        public unsafe static void InitFace(CObjectBlock.CFace* _this)
        {
            *(sbyte*)((byte*)_this + 8) = 1;
            *(short*)((byte*)_this + 10) = 0;
            *(int*)((byte*)_this + 4) = 0;
        }

        /// <summary>
        /// The face normal is a three-float vector at byte 16; GetFaceByNormal and GetIndexByNormal
        /// read these same floats straight out of the block's face array.
        /// </summary>
        public unsafe static CGameVec3* GetNormal(CObjectBlock.CFace* _this)
        {
            return (CGameVec3*)((byte*)_this + 16);
        }

        /// <summary>
        /// Writes the same 2-byte slot at offset 10 that InitFace clears to 0.
        /// </summary>
        public unsafe static void SetGroupID(CObjectBlock.CFace* _this, ushort bGroupID)
        {
            *(ushort*)((byte*)_this + 10) = bGroupID;
        }

        /// <summary>
        /// Stores the linked face as a 4-byte int at offset 4, so the layout assumes 32-bit
        /// addresses; passing null clears the link, as InitFace does.
        /// </summary>
        public unsafe static void SetConnect(CObjectBlock.CFace* _this, CObjectBlock.CFace* pFace)
        {
            *(int*)((byte*)_this + 4) = (int)pFace;
        }

        /// <summary>
        /// Reads back the pointer SetConnect stored; it is null after InitFace until a face is
        /// linked.
        /// </summary>
        public unsafe static CObjectBlock.CFace* GetConnect(CObjectBlock.CFace* _this)
        {
            return (CObjectBlock.CFace*)*(int*)((byte*)_this + 4);
        }

        /// <summary>
        /// One byte at offset 8 holds the flag; InitFace sets it to 1, and byte 9 next to it is the
        /// separate render flag.
        /// </summary>
        public unsafe static void SetActive(CObjectBlock.CFace* _this, [MarshalAs(UnmanagedType.U1)] bool bActive)
        {
            *(bool*)((byte*)_this + 8) = bActive;
        }

        /// <summary>
        /// Any nonzero byte counts as active, not just 1, so a raw write elsewhere of 2 or 255
        /// still reads as true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool IsActive(CObjectBlock.CFace* _this)
        {
            return *((byte*)_this + 8) != 0;
        }

        /// <summary>
        /// The owner pointer sits at the very start of the face and is separate from the pointer at
        /// offset 100 that SetBlock and GetBlock use.
        /// </summary>
        public unsafe static CObjectBlock* GetOwnerBlock(CObjectBlock.CFace* _this)
        {
            return (CObjectBlock*)*(int*)_this;
        }

        public unsafe static void InitBlock(CObjectBlock* _this)
        {
        }

        /// <summary>
        /// Faces are stored inline in the block, 104 bytes each, starting at byte 40. Index 2 gives
        /// byte 40 + 208 = 248. The index is not range-checked; the normal-search methods scan six
        /// faces, ending at byte 664.
        /// </summary>
        public unsafe static CObjectBlock.CFace* GetFace(CObjectBlock* _this, int iIndex)
        {
            return (CObjectBlock.CFace*)((byte*)_this + iIndex * 104 + 40);
        }

        /// <summary>
        /// The group pointer sits at byte 768, after the six faces and the render fields at 760 and
        /// 764.
        /// </summary>
        public unsafe static void SetGroup(CObjectBlock* _this, CObjectBlockGroup* pGroup)
        {
            *(int*)((byte*)_this + 768) = (int)pGroup;
        }

        public unsafe static CObjectBlockGroup* GetGroup(CObjectBlock* _this)
        {
            return (CObjectBlockGroup*)*(int*)((byte*)_this + 768);
        }

        /// <summary>
        /// Same getter name as the block overload, but a shape keeps its group pointer at byte 56,
        /// not 768.
        /// </summary>
        public unsafe static CObjectBlockGroup* GetGroup(CObjectShape* _this)
        {
            return (CObjectBlockGroup*)*(int*)((byte*)_this + 56);
        }

        /// <summary>
        /// Returns false and leaves all three output bytes unwritten when the coordinate lies
        /// outside the width stored at offset 4 or the height at offset 8.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool GetPixel(CGraphicsOpenGL* _this, int iX, int iY, byte* byData1, byte* byData2, byte* byData3)
        {
            // Negative coordinates are rejected first, so the later comparisons against width and
            // height only have to check the upper bounds.
            if (iX >= 0 && iY >= 0)
            {
                int width = *(int*)((byte*)_this + 4);
                if (iX < width)
                {
                    int h = *(int*)((byte*)_this + 8);
                    if (iY < h)
                    {
                        // Rows are read bottom-up from the buffer pointer at offset 356, three
                        // bytes per pixel with width as the row stride. Example: width 4, height
                        // 3, iX 1, iY 1 gives byte offset ((3 - 1 - 1) * 4 + 1) * 3 = 15.
                        byte* data = (byte*)(((h - 1 - iY) * width + iX) * 3 + *(int*)((byte*)_this + 356));
                        *byData1 = *data;
                        *byData2 = *(data + 1);
                        *byData3 = *(data + 2);
                        return true;
                    }
                }
                // Reached when iX is at or past the width or iY is at or past the height.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Maps direction 0..5 to the unit vectors -Y, +Y, -Z, +Z, -X, +X. Any other value gives
        /// the zero vector, so callers can get a zero length back. The result is returned so calls
        /// can be chained.
        /// </summary>
        public unsafe static CGameVec3* GetVectorOfDirection(CObjectBlockManager* _this, CGameVec3* result, int iDirection)
        {
            switch (iDirection)
            {
                case 0:
                    *(float*)result = 0f;
                    *(float*)((byte*)result + 4) = -1f;
                    *(float*)((byte*)result + 8) = 0f;
                    break;
                case 1:
                    *(float*)result = 0f;
                    *(float*)((byte*)result + 4) = 1f;
                    *(float*)((byte*)result + 8) = 0f;
                    break;
                case 2:
                    *(float*)result = 0f;
                    *(float*)((byte*)result + 4) = 0f;
                    *(float*)((byte*)result + 8) = -1f;
                    break;
                case 3:
                    *(float*)result = 0f;
                    *(float*)((byte*)result + 4) = 0f;
                    *(float*)((byte*)result + 8) = 1f;
                    break;
                case 4:
                    *(float*)result = -1f;
                    *(float*)((byte*)result + 4) = 0f;
                    *(float*)((byte*)result + 8) = 0f;
                    break;
                case 5:
                    *(float*)result = 1f;
                    *(float*)((byte*)result + 4) = 0f;
                    *(float*)((byte*)result + 8) = 0f;
                    break;
                default:
                    *(float*)result = 0f;
                    *(float*)((byte*)result + 4) = 0f;
                    *(float*)((byte*)result + 8) = 0f;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Element count comes from the byte distance between the first pointer at offset 4 and the
        /// last pointer at offset 8. A vector with no buffer reports 0 without reading the last
        /// pointer.
        /// </summary>
        public unsafe static uint Size(std.BlockGroupVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            int result;
            if (first == 0)
            {
                result = 0;
            }
            else
            {
                // Each element is a 4-byte pointer, so the shift divides by four. For example,
                // first 0x1000 and last 0x100C give 12 >> 2 = 3 elements.
                result = (*(int*)((byte*)_this + 8) - (int)first) >> 2;
            }
            return (uint)result;
        }

        /// <summary>
        /// Same layout and arithmetic as the block-group Size: the first pointer at 4, the last at
        /// 8, and four bytes per shape pointer.
        /// </summary>
        public unsafe static uint Size(std.ObjectShapeVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            int result;
            if (first == 0)
            {
                result = 0;
            }
            else
            {
                result = (*(int*)((byte*)_this + 8) - (int)first) >> 2;
            }
            return (uint)result;
        }

        /// <summary>
        /// Zeroes the first, last and end slots so that Size, Capacity and Destroy see an empty
        /// vector with no buffer. Offset 0 is left untouched.
        /// </summary>
        [SpecialName]
        public unsafe static std.ObjectBlockVector* ConstructVector(std.ObjectBlockVector* _this)
        {
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
            return _this;
        }

        /// <summary>
        /// Frees the buffer only when one exists, then zeroes all three slots, so a second call
        /// finds first at 0 and frees nothing.
        /// </summary>
        public unsafe static void Destroy(std.ObjectBlockVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
        }

        /// <summary>
        /// An iterator is a single 4-byte element address; construction sets it to null.
        /// </summary>
        [SpecialName]
        public unsafe static std.ObjectBlockVector.iterator* ConstructIterator(std.ObjectBlockVector.iterator* _this)
        {
            *(int*)_this = 0;
            return _this;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector* ConstructVector(std.BlockGroupVector* _this)
        {
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
            return _this;
        }

        public unsafe static void Destroy(std.BlockGroupVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
        }

        /// <summary>
        /// Copies the first-element address into the caller's iterator and returns that iterator,
        /// so the call can be chained.
        /// </summary>
        public unsafe static std.BlockGroupVector.iterator* Begin(std.BlockGroupVector* _this, std.BlockGroupVector.iterator* result)
        {
            *(int*)result = *(int*)((byte*)_this + 4);
            return result;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector.iterator* ConstructIterator(std.BlockGroupVector.iterator* _this)
        {
            *(int*)_this = 0;
            return _this;
        }

        /// <summary>
        /// Returns the address the iterator holds, which is the slot inside the buffer, not the
        /// group pointer stored in it; the caller reads through it once more.
        /// </summary>
        public unsafe static CObjectBlockGroup** Dereference(std.BlockGroupVector.iterator* _this)
        {
            return (CObjectBlockGroup**)*(int*)_this;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector* ConstructVector(std.ObjectShapeVector* _this)
        {
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
            return _this;
        }

        public unsafe static void Destroy(std.ObjectShapeVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
        }

        public unsafe static std.ObjectShapeVector.iterator* Begin(std.ObjectShapeVector* _this, std.ObjectShapeVector.iterator* result)
        {
            *(int*)result = *(int*)((byte*)_this + 4);
            return result;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.iterator* ConstructIterator(std.ObjectShapeVector.iterator* _this)
        {
            *(int*)_this = 0;
            return _this;
        }

        public unsafe static CObjectShape** Dereference(std.ObjectShapeVector.iterator* _this)
        {
            return (CObjectShape**)*(int*)_this;
        }

        /// <summary>
        /// Capacity measures up to the end-of-storage pointer at offset 12 instead of the last
        /// pointer at 8. After Buy(3) it is 3 while Size is still 0.
        /// </summary>
        public unsafe static uint Capacity(std.ObjectBlockVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            int result;
            if (first == 0)
            {
                result = 0;
            }
            else
            {
                result = (*(int*)((byte*)_this + 12) - (int)first) >> 2;
            }
            return (uint)result;
        }

        /// <summary>
        /// Writes the last pointer, one past the final element, into the result iterator; for an
        /// empty vector this equals Begin.
        /// </summary>
        public unsafe static std.ObjectBlockVector.iterator* End(std.ObjectBlockVector* _this, std.ObjectBlockVector.iterator* result)
        {
            *(int*)result = *(int*)((byte*)_this + 8);
            return result;
        }

        /// <summary>
        /// Always zeroes the three slots first, so a zero capacity leaves an empty vector and
        /// returns false without allocating.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Buy(std.ObjectBlockVector* _this, uint _Capacity)
        {
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
            if (_Capacity == 0)
            {
                return false;
            }
            // 1073741823 is the MaxSize limit; at that count the byte size, 4294967292, still fits
            // in 32 bits, so the multiply below cannot wrap.
            if (1073741823 < _Capacity)
            {
                ThrowLengthError(_this);
            }
            int storage;
            // Capacity 3 with storage at 0x2000 sets first and last to 0x2000 and end to 0x200C,
            // so the vector starts empty with room for three pointers.
            uint byteCount = _Capacity * 4;
            storage = (int)@new(byteCount);
            *(int*)((byte*)_this + 4) = storage;
            *(int*)((byte*)_this + 8) = storage;
            *(int*)((byte*)_this + 12) = (int)byteCount + storage;
            return true;
        }

        /// <summary>
        /// No body: the elements are plain pointers, so nothing runs for them and the objects they
        /// point to are left alone.
        /// </summary>
        public unsafe static void DestroyElements(std.ObjectBlockVector* _this, CObjectBlock** _First, CObjectBlock** _Last)
        {
        }

        /// <summary>
        /// Does the same work as Destroy: it frees any buffer, then zeroes first, last and end.
        /// </summary>
        public unsafe static void Tidy(std.ObjectBlockVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
        }

        /// <summary>
        /// Writes _Count copies of the value starting at _Ptr and returns the address just past
        /// them. For example, _Count 2 at 0x3000 returns 0x3008.
        /// </summary>
        public unsafe static CObjectBlock** UninitializedFill(std.ObjectBlockVector* _this, CObjectBlock** _Ptr, uint _Count, CObjectBlock** _Val)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            UninitializedFillN(_Ptr, _Count, _Val, (std.ObjectBlockAllocator*)_this, tag);
            return (CObjectBlock**)((byte*)_Ptr + (int)(_Count * 4u));
        }

        [SpecialName]
        public unsafe static std.ObjectBlockVectorVal* ConstructVectorVal(std.ObjectBlockVectorVal* _this, std.ObjectBlockAllocator* _Al)
        {
            return _this;
        }

        [SpecialName]
        public unsafe static std.ObjectBlockAllocator* ConstructAllocator(std.ObjectBlockAllocator* _this)
        {
            return _this;
        }

        [SpecialName]
        public unsafe static std.ObjectBlockVector.const_iterator* ConstructIterator(std.ObjectBlockVector.const_iterator* _this)
        {
            *(int*)_this = 0;
            return _this;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Buy(std.BlockGroupVector* _this, uint _Capacity)
        {
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
            if (_Capacity == 0)
            {
                return false;
            }
            if (1073741823 < _Capacity)
            {
                ThrowLengthError(_this);
            }
            int storage;
            uint byteCount = _Capacity * 4;
            storage = (int)@new(byteCount);
            *(int*)((byte*)_this + 4) = storage;
            *(int*)((byte*)_this + 8) = storage;
            *(int*)((byte*)_this + 12) = (int)byteCount + storage;
            return true;
        }

        public unsafe static void DestroyElements(std.BlockGroupVector* _this, CObjectBlockGroup** _First, CObjectBlockGroup** _Last)
        {
        }

        public unsafe static void Tidy(std.BlockGroupVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVectorVal* ConstructVectorVal(std.BlockGroupVectorVal* _this, std.BlockGroupAllocator* _Al)
        {
            return _this;
        }

        [SpecialName]
        public unsafe static std.BlockGroupAllocator* ConstructAllocator(std.BlockGroupAllocator* _this)
        {
            return _this;
        }

        /// <summary>
        /// Unlike the parameterless overload, this one starts the iterator at the given element
        /// address.
        /// </summary>
        [SpecialName]
        public unsafe static std.BlockGroupVector.iterator* ConstructIterator(std.BlockGroupVector.iterator* _this, CObjectBlockGroup** _Ptr)
        {
            *(int*)_this = (int)_Ptr;
            return _this;
        }

        /// <summary>
        /// Moves the stored address by _Off elements of four bytes each; a negative offset steps
        /// back, so -1 subtracts 4.
        /// </summary>
        public unsafe static std.BlockGroupVector.iterator* Advance(std.BlockGroupVector.iterator* _this, int _Off)
        {
            *(int*)_this = *(int*)_this + (_Off << 2);
            return _this;
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector.const_iterator* ConstructIterator(std.BlockGroupVector.const_iterator* _this)
        {
            *(int*)_this = 0;
            return _this;
        }

        public unsafe static CObjectBlockGroup** Dereference(std.BlockGroupVector.const_iterator* _this)
        {
            return (CObjectBlockGroup**)*(int*)_this;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool Buy(std.ObjectShapeVector* _this, uint _Capacity)
        {
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
            if (_Capacity == 0)
            {
                return false;
            }
            if (1073741823 < _Capacity)
            {
                ThrowLengthError(_this);
            }
            int storage;
            uint byteCount = _Capacity * 4;
            storage = (int)@new(byteCount);
            *(int*)((byte*)_this + 4) = storage;
            *(int*)((byte*)_this + 8) = storage;
            *(int*)((byte*)_this + 12) = (int)byteCount + storage;
            return true;
        }

        public unsafe static void DestroyElements(std.ObjectShapeVector* _this, CObjectShape** _First, CObjectShape** _Last)
        {
        }

        public unsafe static void Tidy(std.ObjectShapeVector* _this)
        {
            uint first = (uint)*(int*)((byte*)_this + 4);
            if (first != 0)
            {
                delete((void*)first);
            }
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
            *(int*)((byte*)_this + 12) = 0;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVectorVal* ConstructVectorVal(std.ObjectShapeVectorVal* _this, std.ObjectShapeAllocator* _Al)
        {
            return _this;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeAllocator* ConstructAllocator(std.ObjectShapeAllocator* _this)
        {
            return _this;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.iterator* ConstructIterator(std.ObjectShapeVector.iterator* _this, CObjectShape** _Ptr)
        {
            *(int*)_this = (int)_Ptr;
            return _this;
        }

        public unsafe static std.ObjectShapeVector.iterator* Advance(std.ObjectShapeVector.iterator* _this, int _Off)
        {
            *(int*)_this = *(int*)_this + (_Off << 2);
            return _this;
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.const_iterator* ConstructIterator(std.ObjectShapeVector.const_iterator* _this)
        {
            *(int*)_this = 0;
            return _this;
        }

        public unsafe static CObjectShape** Dereference(std.ObjectShapeVector.const_iterator* _this)
        {
            return (CObjectShape**)*(int*)_this;
        }

        /// <summary>
        /// Matches the limit Buy enforces, the largest count whose byte size fits in a 32-bit
        /// unsigned value.
        /// </summary>
        public unsafe static uint MaxSize(std.ObjectBlockVector* _this)
        {
            return 1073741823;
        }

        /// <summary>
        /// Frees the whole block with delete; the count is not needed to release it.
        /// </summary>
        public unsafe static void Deallocate(std.ObjectBlockAllocator* _this, CObjectBlock** _Ptr, uint _Count)
        {
            delete(_Ptr);
        }

        /// <summary>
        /// Byte size is the count shifted left by two, four bytes per pointer, so count 5 asks for
        /// 20 bytes.
        /// </summary>
        public unsafe static CObjectBlock** Allocate(std.ObjectBlockAllocator* _this, uint _Count)
        {
            return (CObjectBlock**)@new(_Count << 2);
        }

        public unsafe static uint MaxSize(std.BlockGroupVector* _this)
        {
            return 1073741823;
        }

        public unsafe static void Deallocate(std.BlockGroupAllocator* _this, CObjectBlockGroup** _Ptr, uint _Count)
        {
            delete(_Ptr);
        }

        public unsafe static CObjectBlockGroup** Allocate(std.BlockGroupAllocator* _this, uint _Count)
        {
            return (CObjectBlockGroup**)@new(_Count << 2);
        }

        [SpecialName]
        public unsafe static std.BlockGroupVector.const_iterator* ConstructIterator(std.BlockGroupVector.const_iterator* _this, CObjectBlockGroup** _Ptr)
        {
            *(int*)_this = (int)_Ptr;
            return _this;
        }

        public unsafe static uint MaxSize(std.ObjectShapeVector* _this)
        {
            return 1073741823;
        }

        public unsafe static void Deallocate(std.ObjectShapeAllocator* _this, CObjectShape** _Ptr, uint _Count)
        {
            delete(_Ptr);
        }

        public unsafe static CObjectShape** Allocate(std.ObjectShapeAllocator* _this, uint _Count)
        {
            return (CObjectShape**)@new(_Count << 2);
        }

        [SpecialName]
        public unsafe static std.ObjectShapeVector.const_iterator* ConstructIterator(std.ObjectShapeVector.const_iterator* _this, CObjectShape** _Ptr)
        {
            *(int*)_this = (int)_Ptr;
            return _this;
        }

        public unsafe static uint MaxSize(std.ObjectBlockAllocator* _this)
        {
            return 1073741823;
        }

        /// <summary>
        /// The byte difference between the two addresses is shifted right to give an element count.
        /// The shift is arithmetic, so 0x1000 minus 0x100C gives -12 &gt;&gt; 2 = -3.
        /// </summary>
        public unsafe static int Difference(std.ObjectBlockVector.const_iterator* _this, std.ObjectBlockVector.const_iterator* _Right)
        {
            return (*(int*)_this - *(int*)_Right) >> 2;
        }

        public unsafe static uint MaxSize(std.BlockGroupAllocator* _this)
        {
            return 1073741823;
        }

        public unsafe static uint MaxSize(std.ObjectShapeAllocator* _this)
        {
            return 1073741823;
        }

        /// <summary>
        /// No body, like the other DestroyRange overloads: pointer elements need no per-element
        /// teardown.
        /// </summary>
        public unsafe static void DestroyRange(CObjectBlock** _First, CObjectBlock** _Last, std.ObjectBlockAllocator* _Al)
        {
        }

        public unsafe static void UninitializedFillN(CObjectBlock** _First, uint _Count, CObjectBlock** _Val, std.ObjectBlockAllocator* _Al)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            UninitializedFillN(_First, _Count, _Val, _Al, tag);
        }

        public unsafe static void DestroyRange(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, std.BlockGroupAllocator* _Al)
        {
        }

        public unsafe static void DestroyRange(CObjectShape** _First, CObjectShape** _Last, std.ObjectShapeAllocator* _Al)
        {
        }

        /// <summary>
        /// Casts the vector itself to the allocator type and forwards to the tagged
        /// UninitializedMove, which does one memmove.
        /// </summary>
        public unsafe static CObjectBlock** UninitializedMove(std.ObjectBlockVector* _this, CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Ptr)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            return UninitializedMove(_First, _Last, _Ptr, (std.ObjectBlockAllocator*)_this, tag);
        }

        /// <summary>
        /// Stores the value read from _Val into every slot from _First up to but not including
        /// _Last; equal pointers write nothing.
        /// </summary>
        public unsafe static void Fill(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Val)
        {
            if (_First != _Last)
            {
                do
                {
                    *(int*)_First = *(int*)_Val;
                    _First = (CObjectBlock**)((byte*)_First + 4);
                } while (_First != _Last);
            }
        }

        /// <summary>
        /// Forwards to the tagged overload, which copies the range so that it ends at _Dest.
        /// </summary>
        public unsafe static CObjectBlock** MoveBackward(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            return MoveBackward(_First, _Last, _Dest, tag);
        }

        public unsafe static CObjectBlock** Allocate(uint _Count, CObjectBlock** hint)
        {
            return (CObjectBlock**)@new(_Count << 2);
        }

        public unsafe static CObjectBlockGroup** Allocate(uint _Count, CObjectBlockGroup** hint)
        {
            return (CObjectBlockGroup**)@new(_Count << 2);
        }

        public unsafe static CObjectShape** Allocate(uint _Count, CObjectShape** hint)
        {
            return (CObjectShape**)@new(_Count << 2);
        }

        public unsafe static std._Scalar_ptr_iterator_tag PointerCategory(CObjectBlock** _First, CObjectBlock** _Last)
        {
            return default(std._Scalar_ptr_iterator_tag);
        }

        /// <summary>
        /// Copies the range to _Dest with memmove, so overlapping ranges copy correctly, and
        /// returns the address just past the last slot written.
        /// </summary>
        public unsafe static CObjectBlock** Move(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std._Scalar_ptr_iterator_tag tag)
        {
            // Rounds the byte span down to whole 4-byte pointers. For example, a 10-byte span
            // becomes (10 >> 2) * 4 = 8 bytes.
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlock**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static std._Scalar_ptr_iterator_tag PointerCategory(CObjectBlockGroup** _First, CObjectBlockGroup** _Last)
        {
            return default(std._Scalar_ptr_iterator_tag);
        }

        public unsafe static CObjectBlockGroup** Move(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, CObjectBlockGroup** _Dest, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlockGroup**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static std._Scalar_ptr_iterator_tag PointerCategory(CObjectShape** _First, CObjectShape** _Last)
        {
            return default(std._Scalar_ptr_iterator_tag);
        }

        public unsafe static CObjectShape** Move(CObjectShape** _First, CObjectShape** _Last, CObjectShape** _Dest, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectShape**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static void DestroyRange(CObjectBlock** _First, CObjectBlock** _Last, std.ObjectBlockAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
        }

        /// <summary>
        /// Does nothing when _Count is 0; otherwise it copies the pointer held in _Val into _Count
        /// consecutive slots, counting down to zero.
        /// </summary>
        public unsafe static void UninitializedFillN(CObjectBlock** _First, uint _Count, CObjectBlock** _Val, std.ObjectBlockAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
            uint index;
            CObjectBlock** current = _First;
            if (0 < _Count)
            {
                index = _Count;
                do
                {
                    *(int*)current = *(int*)_Val;
                    current = (CObjectBlock**)((byte*)current + 4);
                    --index;
                } while (index > 0);
            }
        }

        public unsafe static void DestroyRange(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, std.BlockGroupAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
        }

        public unsafe static void UninitializedFillN(CObjectBlockGroup** _First, uint _Count, CObjectBlockGroup** _Val, std.BlockGroupAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
            uint index;
            CObjectBlockGroup** current = _First;
            if (0 < _Count)
            {
                index = _Count;
                do
                {
                    *(int*)current = *(int*)_Val;
                    current = (CObjectBlockGroup**)((byte*)current + 4);
                    --index;
                } while (index > 0);
            }
        }

        public unsafe static void DestroyRange(CObjectShape** _First, CObjectShape** _Last, std.ObjectShapeAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
        }

        public unsafe static void UninitializedFillN(CObjectShape** _First, uint _Count, CObjectShape** _Val, std.ObjectShapeAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
            uint index;
            CObjectShape** current = _First;
            if (0 < _Count)
            {
                index = _Count;
                do
                {
                    *(int*)current = *(int*)_Val;
                    current = (CObjectShape**)((byte*)current + 4);
                    --index;
                } while (index > 0);
            }
        }

        public unsafe static CObjectBlock** UninitializedMove(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std.ObjectBlockAllocator* _Al)
        {
            std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
            return UninitializedMove(_First, _Last, _Dest, _Al, tag);
        }

        /// <summary>
        /// The destination range ends at _Dest, so the copy starts byteCount bytes before it. The
        /// return value is that start, not _Dest. For example, three pointers with _Dest 0x400C
        /// copy to 0x4000 and return 0x4000.
        /// </summary>
        public unsafe static CObjectBlock** MoveBackward(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlock**)memmove((byte*)_Dest - (int)byteCount, _First, byteCount);
        }

        public unsafe static CObjectBlockGroup** MoveBackward(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, CObjectBlockGroup** _Dest, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlockGroup**)memmove((byte*)_Dest - (int)byteCount, _First, byteCount);
        }

        public unsafe static CObjectShape** MoveBackward(CObjectShape** _First, CObjectShape** _Last, CObjectShape** _Dest, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectShape**)memmove((byte*)_Dest - (int)byteCount, _First, byteCount);
        }

        /// <summary>
        /// Same filling loop as UninitializedFillN, but it takes no allocator or tag and advances
        /// _First itself.
        /// </summary>
        public unsafe static void FillN(CObjectBlock** _First, uint _Count, CObjectBlock** _Val)
        {
            if (0 < _Count)
            {
                uint index = _Count;
                do
                {
                    *(int*)_First = *(int*)_Val;
                    _First = (CObjectBlock**)((byte*)_First + 4);
                    --index;
                } while (index > 0);
            }
        }

        /// <summary>
        /// Copies with memmove and returns the end of the copied range, the address where the next
        /// element would go.
        /// </summary>
        public unsafe static CObjectBlock** UninitializedMove(CObjectBlock** _First, CObjectBlock** _Last, CObjectBlock** _Dest, std.ObjectBlockAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlock**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static CObjectBlockGroup** UninitializedMove(CObjectBlockGroup** _First, CObjectBlockGroup** _Last, CObjectBlockGroup** _Dest, std.BlockGroupAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectBlockGroup**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        public unsafe static CObjectShape** UninitializedMove(CObjectShape** _First, CObjectShape** _Last, CObjectShape** _Dest, std.ObjectShapeAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
        {
            uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
            return (CObjectShape**)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
        }

        /// <summary>
        /// Adds each component of pt into _this in place; pt is only read, so passing the same
        /// vector for both doubles it.
        /// </summary>
        public unsafe static void AddTo(CGameVec3* _this, CGameVec3* pt)
        {
            *(float*)_this = *(float*)pt + *(float*)_this;
            *(float*)((byte*)_this + 4) = *(float*)((byte*)pt + 4) + *(float*)((byte*)_this + 4);
            *(float*)((byte*)_this + 8) = *(float*)((byte*)pt + 8) + *(float*)((byte*)_this + 8);
        }

        /// <summary>
        /// Copies x, y and z and sets the fourth component to 1, which makes a homogeneous point
        /// that matrix translation will move.
        /// </summary>
        [SpecialName]
        public unsafe static CGameVec4* ConstructVec4(CGameVec4* _this, CGameVec3* v)
        {
            *(float*)_this = *(float*)v;
            *(float*)((byte*)_this + 4) = *(float*)((byte*)v + 4);
            *(float*)((byte*)_this + 8) = *(float*)((byte*)v + 8);
            *(float*)((byte*)_this + 12) = 1f;
            return _this;
        }

        /// <summary>
        /// Starts from the identity so that every entry not written below is reset. It then places
        /// x, y and z in float slots 12, 13 and 14, bytes 48 to 56.
        /// </summary>
        public unsafe static void Translation(CGameMatrix* _this, CGameVec3* v)
        {
            GameMatrixIdentity(_this);
            *(float*)((byte*)_this + 48) = *(float*)v;
            *(float*)((byte*)_this + 52) = *(float*)((byte*)v + 4);
            *(float*)((byte*)_this + 56) = *(float*)((byte*)v + 8);
        }

        /// <summary>
        /// After the identity reset, x, y and z go into float slots 0, 5 and 10, bytes 0, 20 and
        /// 40. Each is five floats after the previous one, so they replace three of the entries the
        /// identity set.
        /// </summary>
        public unsafe static void Scale(CGameMatrix* _this, CGameVec3* v)
        {
            GameMatrixIdentity(_this);
            *(float*)_this = *(float*)v;
            *(float*)((byte*)_this + 20) = *(float*)((byte*)v + 4);
            *(float*)((byte*)_this + 40) = *(float*)((byte*)v + 8);
        }

        /// <summary>
        /// Clears thirteen floats at bytes 0 to 48, two single bytes at 52 and 53, and six floats
        /// at 56 to 76. Bytes 54 and 55 are not written.
        /// </summary>
        [SpecialName]
        public unsafe static CObjectCast.CGoal* ConstructGoal(CObjectCast.CGoal* _this)
        {
            *(float*)_this = 0f;
            *(float*)((byte*)_this + 4) = 0f;
            *(float*)((byte*)_this + 8) = 0f;
            *(float*)((byte*)_this + 12) = 0f;
            *(float*)((byte*)_this + 16) = 0f;
            *(float*)((byte*)_this + 20) = 0f;
            *(float*)((byte*)_this + 24) = 0f;
            *(float*)((byte*)_this + 28) = 0f;
            *(float*)((byte*)_this + 32) = 0f;
            *(float*)((byte*)_this + 36) = 0f;
            *(float*)((byte*)_this + 40) = 0f;
            *(float*)((byte*)_this + 44) = 0f;
            *(float*)((byte*)_this + 48) = 0f;
            *(sbyte*)((byte*)_this + 52) = 0;
            *(sbyte*)((byte*)_this + 53) = 0;
            *(float*)((byte*)_this + 56) = 0f;
            *(float*)((byte*)_this + 60) = 0f;
            *(float*)((byte*)_this + 64) = 0f;
            *(float*)((byte*)_this + 68) = 0f;
            *(float*)((byte*)_this + 72) = 0f;
            *(float*)((byte*)_this + 76) = 0f;
            return _this;
        }

        public unsafe static void ClearGoal(CObjectCast.CGoal* _this)
        {
        }

        /// <summary>
        /// Places the object on the z axis by passing 0 for x and y to the three-value overload.
        /// </summary>
        public unsafe static void SetPosition(CObjectCast* _this, float fZ)
        {
            SetPosition(_this, 0f, 0f, fZ);
        }

        /// <summary>
        /// Buckets an angle in degrees into four quarters. (45, 135] gives 0, (135, 225] gives 1,
        /// and (225, 315] gives 2.
        /// </summary>
        public unsafe static int GetDirection(CObjectCast* _this, float fAngle)
        {
            int direction;
            if (fAngle > 45 && fAngle <= 135)
            {
                direction = 0;
            }
            else if (fAngle > 135 && fAngle <= 225)
            {
                direction = 1;
            }
            else if (fAngle > 225 && fAngle <= 315)
            {
                direction = 2;
            }
            else
            {
                // Everything else gives 3: angles up to 45, above 315, negative values, values
                // past 360 and NaN. So 45 gives 3 and 46 gives 0.
                direction = 3;
            }
            return direction;
        }

        /// <summary>
        /// Returns the centre angle of each quarter from GetDirection; any other index gives 0.
        /// Combined with GetDirection, 100 degrees becomes direction 0 and then 90, which snaps an
        /// angle to its quarter centre.
        /// </summary>
        public unsafe static float GetAngleOfDirection(CObjectCast* _this, int iDirection)
        {
            float angle = 0;
            switch (iDirection)
            {
                case 0:
                    angle = 90;
                    break;
                case 1:
                    angle = 180;
                    break;
                case 2:
                    angle = 270;
                    break;
                case 3:
                    angle = 0;
                    break;
            }
            return angle;
        }

        /// <summary>
        /// Byte 9 is the render flag, separate from the active flag at byte 8.
        /// </summary>
        public unsafe static void SetRender(CObjectBlock.CFace* _this, [MarshalAs(UnmanagedType.U1)] bool bRender)
        {
            *(bool*)((byte*)_this + 9) = bRender;
        }

        /// <summary>
        /// Stores the block pointer at the end of the 104-byte face, at byte 100, separate from the
        /// owner pointer at byte 0.
        /// </summary>
        public unsafe static void SetBlock(CObjectBlock.CFace* _this, CObjectBlock* pBlock)
        {
            *(int*)((byte*)_this + 100) = (int)pBlock;
        }

        /// <summary>
        /// Reads the pointer SetBlock stored. InitFace does not clear this slot.
        /// </summary>
        public unsafe static CObjectBlock* GetBlock(CObjectBlock.CFace* _this)
        {
            return (CObjectBlock*)*(int*)((byte*)_this + 100);
        }

        /// <summary>
        /// Returns the face among the six whose normal has the largest dot product with vNormal.
        /// </summary>
        public unsafe static CObjectBlock.CFace* GetFaceByNormal(CObjectBlock* _this, CGameVec3* vNormal)
        {
            // The best score starts at -1 and a face must beat it strictly. If every dot product
            // is -1 or lower, no face is chosen and null is returned. On ties the earlier face
            // stays.
            float dot; float best = -1;
            CObjectBlock.CFace* result = null;
            uint count;
            byte* normal;
            // Byte 60 is face 0's normal y, since face 0 starts at 40 and its normal at 56. The x
            // value is 4 bytes before this address and z is 4 bytes after.
            normal = (byte*)_this + 60;
            count = 6;
            do
            {
                // Multiplies x by x, z by z and y by y, an ordinary dot product written in a
                // different order. For example, normal (0, 1, 0) against vNormal (0, 0.5, 0) gives
                // 0.5.
                dot = *(float*)(normal - 4) * *(float*)vNormal + *(float*)(normal + 4) * *(float*)((byte*)vNormal + 8) + *(float*)normal * *(float*)((byte*)vNormal + 4);
                if (dot > best)
                {
                    best = dot;
                    // Stepping back 20 bytes from the y component lands on the face start: 60 - 20
                    // = 40 for face 0, which matches GetFace.
                    result = (CObjectBlock.CFace*)(normal - 20);
                }
                normal += 104;
                --count;
            } while (count > 0);
            return result;
        }

        /// <summary>
        /// Same scan as GetFaceByNormal, but it returns the face index.
        /// </summary>
        public unsafe static int GetIndexByNormal(CObjectBlock* _this, CGameVec3* vNormal)
        {
            float dot; float best = -1;
            int index;
            int result;
            byte* normal;
            // The default is 0 rather than null, so when no dot product exceeds -1 the caller gets
            // face 0 instead of a missing face.
            result = 0;
            index = 0;
            normal = (byte*)_this + 60;
            do
            {
                dot = *(float*)(normal - 4) * *(float*)vNormal + *(float*)(normal + 4) * *(float*)((byte*)vNormal + 8) + *(float*)normal * *(float*)((byte*)vNormal + 4);
                if (dot > best)
                {
                    best = dot;
                    result = index;
                }
                ++index;
                normal += 104;
            } while (index < 6);
            return result;
        }

        /// <summary>
        /// One byte at 760 holds the flag, and IsOpenGLRender treats any nonzero value there as
        /// true.
        /// </summary>
        public unsafe static void SetOpenGLRender(CObjectBlock* _this, [MarshalAs(UnmanagedType.U1)] bool bUse)
        {
            *(bool*)((byte*)_this + 760) = bUse;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool IsOpenGLRender(CObjectBlock* _this)
        {
            return *((byte*)_this + 760) != 0;
        }

        /// <summary>
        /// The int at 764 is stored and read back unchanged; nothing here limits or checks its
        /// value.
        /// </summary>
        public unsafe static void SetRenderFunction(CObjectBlock* _this, int iRender)
        {
            *(int*)((byte*)_this + 764) = iRender;
        }

        public unsafe static int GetRenderFunction(CObjectBlock* _this)
        {
            return *(int*)((byte*)_this + 764);
        }

        /// <summary>
        /// The shape pointer is written at byte 772, right after the group pointer at 768.
        /// </summary>
        public unsafe static void SetShape(CObjectBlock* _this, CObjectShape* pShape)
        {
            *(int*)((byte*)_this + 772) = (int)pShape;
        }
    }
