/*
 * Low-level pointer helpers for the units engine, collected as static members of Module1.
 * Placement new and delete hand back caller-supplied storage, while the allocation helpers turn an
 * element count into a byte size, check it against a per-type cap and route the request by size to
 * AllocateBlock or AllocateLargeBlock. Dispose helpers run a type's destroy routine and free its
 * fixed-size block only when bit 0 of their flags is set. Most remaining members reinterpret one
 * address as a related list, tree, handle or component type, copy or swap single 8-byte words, or
 * forward to dimension and unit arithmetic. Component variants are dispatched by a numeric index
 * that some callers shift by one first.
 */
using ForgeUnitsCLR;
using ForgeUnitsCLR.Core;
using msclr.interop.details;
using std;
using Units;

internal partial class Module1
{
	/// <summary>
	/// Placement form: returns _Where untouched and ignores size and the tag, so no memory is
	/// obtained and the caller must already own at least size bytes at _Where.
	/// </summary>
	internal static unsafe void* @new(ulong size, void* _Where, PlacementScopeA.__clr_placement_new_t placement)
	{
		return _Where;
	}

	/// <summary>
	/// The matching placement delete has an empty body, so the storage stays with whoever supplied
	/// where.
	/// </summary>
	internal static unsafe void delete(void* block, void* where, PlacementScopeA.__clr_placement_new_t placement)
	{
	}

	/// <summary>
	/// Same placement behaviour without the tag: the size is ignored and the given address comes
	/// back as is.
	/// </summary>
	internal static unsafe void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Passes the exception_ptr slot's address straight to __ExceptionPtrDestroy, with no null
	/// check at this level.
	/// </summary>
	internal static unsafe void DestroyExceptionPointer(exception_ptr* self)
	{
		__ExceptionPtrDestroy((void*)self);
	}

	/// <summary>
	/// Unlike AllocateRawBytes, this does no zero test and no size split, so every request,
	/// including zero bytes, goes to AllocateBlock.
	/// </summary>
	internal static unsafe void* AllocateBytes(ulong _Bytes)
	{
		return AllocateBlock(_Bytes);
	}

	/// <summary>
	/// The container and iterator proxy hooks that follow have empty bodies, so orphaning,
	/// swapping, proxy allocation and iterator adoption leave all memory untouched.
	/// </summary>
	internal static unsafe void OrphanAll(_Container_base0* self)
	{
	}

	internal static unsafe void SwapContainerProxies(_Container_base0* self, _Container_base0* other)
	{
	}

	internal static unsafe void AllocateProxy(_Container_base0* self, _Fake_allocator* allocator)
	{
	}

	internal static unsafe void AdoptIterator(_Iterator_base0* self, void* parent)
	{
	}

	/// <summary>
	/// Copies only the first 8-byte word of _Right into self and returns self so assignments can
	/// chain; any bytes after that word are left as they were.
	/// </summary>
	internal static unsafe _Iterator_base12* MoveAssignIteratorBase(_Iterator_base12* self, _Iterator_base12* _Right)
	{
		*(long*)self = *(long*)_Right;
		return self;
	}

	/// <summary>
	/// Returns self without reading the allocator or container, so the proxy holds nothing for
	/// DestroyFakeProxyPointer to undo.
	/// </summary>
	internal static unsafe _Fake_proxy_ptr_impl* ConstructFakeProxyPointer(_Fake_proxy_ptr_impl* self, _Fake_allocator* allocator, _Container_base0* container)
	{
		return self;
	}

	internal static unsafe void DestroyFakeProxyPointer(_Fake_proxy_ptr_impl* self)
	{
	}

	/// <summary>
	/// Copy assignment that copies nothing and only returns self, leaving self exactly as it was.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe Allocator* CopyAssignAllocator(Allocator* self, Allocator* other)
	{
		return self;
	}

	/// <summary>
	/// Views the holder as a ListHead, and ReleaseListHead then passes that same address to
	/// FreeListNodes as both the list and its node allocator.
	/// </summary>
	internal static unsafe void DestroyAllocatorHolder(AllocatorHolder* self)
	{
		ReleaseListHead((ListHead*)self);
	}

	internal static unsafe _Nontrivial_dummy_type* PassThroughDummy(_Nontrivial_dummy_type* self)
	{
		return self;
	}

	/// <summary>
	/// Both wrapper kinds assign through AssignAllocatorBaseAlt on their reinterpreted addresses
	/// and return self for chained assignment.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe AllocatorWrapper* CopyAssignAllocatorWrapper(AllocatorWrapper* self, AllocatorWrapper* other)
	{
		AssignAllocatorBaseAlt((AllocatorBaseAlt*)self, (AllocatorBaseAlt*)other);
		return self;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe AllocatorWrapperAlt* CopyAssignAllocatorWrapperAlt(AllocatorWrapperAlt* self, AllocatorWrapperAlt* other)
	{
		AssignAllocatorBaseAlt((AllocatorBaseAlt*)self, (AllocatorBaseAlt*)other);
		return self;
	}

	/// <summary>
	/// This mover uses AssignAllocatorBase, while CopyAssignAllocatorMoverAlt further down uses
	/// AssignAllocatorBaseSecond on the same types.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe AllocatorMover* CopyAssignAllocatorMover(AllocatorMover* self, AllocatorMover* other)
	{
		AssignAllocatorBase((AllocatorBase*)self, (AllocatorBase*)other);
		return self;
	}

	internal static unsafe Dimension* PassThroughDimension(Dimension* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PrefixOrSuffix* PassThroughPrefixOrSuffix(PrefixOrSuffix* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The iterator's first word holds a node address, and the result is that address plus 32
	/// bytes. A node at 1000 gives 1032.
	/// </summary>
	internal static unsafe BoolHandle* GetNodeHeadFromIterator(NodeIterator* self)
	{
		return (BoolHandle*)(*(long*)self + 32L);
	}

	/// <summary>
	/// These casts return the same address under a new type, with no offset and no type check, so
	/// the caller must know which object really lives there.
	/// </summary>
	internal static unsafe PrefixOrSuffix* PrefixFromPointer(PrefixNodePointer* self)
	{
		return (PrefixOrSuffix*)self;
	}

	internal static unsafe PrimitiveUnitComponent* PrimitiveFromPointer(PrimitiveNodePointer* self)
	{
		return (PrimitiveUnitComponent*)self;
	}

	internal static unsafe DerivedUnitComponent* DerivedFromPointer(DerivedNodePointer* self)
	{
		return (DerivedUnitComponent*)self;
	}

	internal static unsafe AbsoluteUnitComponent* AbsoluteFromPointer(AbsoluteNodePointer* self)
	{
		return (AbsoluteUnitComponent*)self;
	}

	/// <summary>
	/// Reads the handle's first word as a Unit pointer. Nothing is cleared and no ownership moves,
	/// so the handle still refers to the unit afterwards.
	/// </summary>
	internal static unsafe Unit* GetUnitFromPointer(FloatHandle* self)
	{
		return (Unit*)(*(long*)self);
	}

	/// <summary>
	/// Storing and resetting go through StoreUnitPointer and ResetUnitPointer, so any release of a
	/// previous unit happens in those helpers, not here.
	/// </summary>
	internal static unsafe void SetUnitPointer(FloatHandle* self, Unit* _Val)
	{
		StoreUnitPointer(self, _Val);
	}

	internal static unsafe void ClearUnitPointer(FloatHandle* self)
	{
		ResetUnitPointer(self);
	}

	internal static unsafe Dimension* DimensionFromArgument(ArgumentPointer* self)
	{
		return (Dimension*)self;
	}

	/// <summary>
	/// Same 32-byte step as GetNodeHeadFromIterator: the stored node address plus 32 is returned as
	/// a NodePointer.
	/// </summary>
	internal static unsafe NodePointer* GetNodeFromIteratorNode(IteratorNode* self)
	{
		return (NodePointer*)(*(long*)self + 32L);
	}

	/// <summary>
	/// One address serves as both the list base and its node allocator, so the same pointer is
	/// passed twice to FreeListNodes.
	/// </summary>
	internal static unsafe void ReleaseListHead(ListHead* self)
	{
		FreeListNodes((ListBase*)self, (NodeAllocator*)self);
	}

	internal static unsafe AllocatorHolder* CopyAssignAllocatorHolder(AllocatorHolder* self, AllocatorHolder* _Right)
	{
		CopyAssignListHead((ListHead*)self, (ListHead*)_Right);
		return self;
	}

	/// <summary>
	/// Takes the buffer pointer out and zeros the slot, so ownership moves to the caller. A slot
	/// holding 5000 returns 5000 and then holds 0, and a later FreeManagedString on this handle
	/// passes 0 to ReleasePointer.
	/// </summary>
	internal static unsafe sbyte* ReleaseManagedString(ManagedStringHandle* self)
	{
		long num = *(long*)self;
		*(long*)self = 0L;
		return (sbyte*)num;
	}

	/// <summary>
	/// Returns the stored pointer and leaves the slot as it is, so the handle keeps ownership.
	/// </summary>
	internal static unsafe sbyte* PeekManagedString(ManagedStringHandle* self)
	{
		return (sbyte*)(*(long*)self);
	}

	/// <summary>
	/// Frees whatever pointer the slot holds but does not zero the slot. ReleaseManagedString is
	/// the only path shown that empties it.
	/// </summary>
	internal static unsafe void FreeManagedString(ManagedStringHandle* self)
	{
		ReleasePointer((void*)(*(long*)self));
	}

	/// <summary>
	/// Overwrites the slot with a fresh AllocateMemory result without freeing any pointer already
	/// there, then returns self.
	/// </summary>
	internal static unsafe ManagedStringHandle* AllocateManagedString(ManagedStringHandle* self, ulong _size)
	{
		*(long*)self = (long)AllocateMemory(_size);
		return self;
	}

	/// <summary>
	/// The destroy routine always runs. Bit 0 of flags decides whether the 40-byte block is also
	/// returned through delete, and other bits are ignored. With flags 1 the object is destroyed
	/// and freed; with flags 0 it is only destroyed, and its storage stays with the owner. Self is
	/// returned in both cases, but after a free it no longer points to live storage.
	/// </summary>
	internal static unsafe void* DisposePrefixOrSuffix(PrefixOrSuffix* self, uint flags)
	{
		DestroyPrefixOrSuffix(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 40uL);
		}

		return self;
	}

	/// <summary>
	/// Same dispose pattern, but a primitive component's block is 48 bytes.
	/// </summary>
	internal static unsafe void* DisposePrimitiveUnitComponent(PrimitiveUnitComponent* self, uint flags)
	{
		DestroyPrimitiveComponent(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 48uL);
		}

		return self;
	}

	/// <summary>
	/// Same dispose pattern with a 40-byte block.
	/// </summary>
	internal static unsafe void* DisposeDerivedUnitComponent(DerivedUnitComponent* self, uint flags)
	{
		DestroyDerivedComponent(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 40uL);
		}

		return self;
	}

	/// <summary>
	/// Same dispose pattern with a 40-byte block.
	/// </summary>
	internal static unsafe void* DisposeAbsoluteUnitComponent(AbsoluteUnitComponent* self, uint flags)
	{
		DestroyAbsoluteComponent(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 40uL);
		}

		return self;
	}

	internal static unsafe void ReleaseContainerLink(ContainerLink* self)
	{
	}

	/// <summary>
	/// Dimensions follow the same dispose pattern and also free 40 bytes.
	/// </summary>
	internal static unsafe void* DisposeDimension(Dimension* self, uint flags)
	{
		DestroyDimension(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 40uL);
		}

		return self;
	}

	internal static unsafe void ReleaseContainerBaseAlt(ContainerBaseAlt* self)
	{
	}

	internal static unsafe void ReleaseTreeBase(TreeBase* self)
	{
	}

	/// <summary>
	/// Identity forwards: each returns its argument unchanged.
	/// </summary>
	internal static unsafe PrefixOrSuffix* ForwardPrefixOrSuffix(PrefixOrSuffix* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PrimitiveUnitComponent* ForwardPrimitiveComponent(PrimitiveUnitComponent* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DerivedUnitComponent* ForwardDerivedComponent(DerivedUnitComponent* _Arg)
	{
		return _Arg;
	}

	internal static unsafe AbsoluteUnitComponent* ForwardAbsoluteComponent(AbsoluteUnitComponent* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Unit* UnfancyUnitPointer(Unit* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe Unit* ForwardUnit(Unit* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Dimension* ForwardDimension(Dimension* _Arg)
	{
		return _Arg;
	}

	internal static unsafe BoolHandle* ForwardBoolHandle(BoolHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe AllocatorHolder* ForwardAllocatorHolder(AllocatorHolder* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ElementAllocator* ForwardElementAllocator(ElementAllocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores only the node address in the iterator's first word and ignores _Plist, so the
	/// iterator cannot reach its list afterwards.
	/// </summary>
	internal static unsafe NodeIterator* InitNodeIterator(NodeIterator* self, NodeLink* _Pnode, ListLink* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe ListLink* ListIteratorToLink(HandleBase* self)
	{
		return (ListLink*)self;
	}

	internal static unsafe void ReleaseComponentContainer(ComponentContainer* self)
	{
	}

	/// <summary>
	/// Every accessor here returns the container's own address, so each component alternative is
	/// read from offset 0 of the container.
	/// </summary>
	internal static unsafe AbsoluteUnitComponent* GetAbsoluteFromContainer(ComponentContainer* _Obj)
	{
		return (AbsoluteUnitComponent*)_Obj;
	}

	internal static unsafe DerivedUnitComponent* GetDerivedFromContainer(ComponentContainer* _Obj)
	{
		return (DerivedUnitComponent*)_Obj;
	}

	internal static unsafe PrimitiveUnitComponent* GetPrimitiveFromContainer(ComponentContainer* _Obj)
	{
		return (PrimitiveUnitComponent*)_Obj;
	}

	internal static unsafe AbsoluteUnitComponent* ReadAbsoluteFromContainer(ComponentContainer* _Obj)
	{
		return (AbsoluteUnitComponent*)_Obj;
	}

	internal static unsafe DerivedUnitComponent* ReadDerivedFromContainer(ComponentContainer* _Obj)
	{
		return (DerivedUnitComponent*)_Obj;
	}

	internal static unsafe PrimitiveUnitComponent* ReadPrimitiveFromContainer(ComponentContainer* _Obj)
	{
		return (PrimitiveUnitComponent*)_Obj;
	}

	internal static unsafe void VisitComponent(VariantBase.Scope.DestroyVisitor* self, VisitorReference _Ref)
	{
	}

	/// <summary>
	/// Same as InitNodeIterator: only _Pnode is stored, and the list pointer is dropped.
	/// </summary>
	internal static unsafe IteratorNode* InitIteratorNode(IteratorNode* self, NodeEntry* _Pnode, ListBase* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Copying a node allocator changes nothing and only returns self.
	/// </summary>
	internal static unsafe NodeAllocator* CopyNodeAllocator(NodeAllocator* self, NodeAllocator* _Al)
	{
		return self;
	}

	/// <summary>
	/// The head, its base and its allocator all share one address, so these views differ only in
	/// type.
	/// </summary>
	internal static unsafe ListBase* ListHeadToBase(ListHead* self)
	{
		return (ListBase*)self;
	}

	internal static unsafe ListBase* ListHeadToBaseAlt(ListHead* self)
	{
		return (ListBase*)self;
	}

	internal static unsafe NodeAllocator* ListHeadToAllocator(ListHead* self)
	{
		return (NodeAllocator*)self;
	}

	internal static unsafe NodeAllocator* ListHeadToAllocatorAlt(ListHead* self)
	{
		return (NodeAllocator*)self;
	}

	internal static unsafe void ReleaseTreeBuffer(TreeBase._Bxty* self)
	{
	}

	internal static unsafe ElementAllocator* CopyElementAllocator(ElementAllocator* self, ElementAllocator* _Al)
	{
		return self;
	}

	/// <summary>
	/// The element allocator sits at the handle's own address, so both views are plain casts.
	/// </summary>
	internal static unsafe ElementAllocator* ElementAllocatorFromHandle(BoolHandle* self)
	{
		return (ElementAllocator*)self;
	}

	internal static unsafe ElementAllocator* ElementAllocatorFromHandleAlt(BoolHandle* self)
	{
		return (ElementAllocator*)self;
	}

	/// <summary>
	/// Copies exactly one byte from _Right to _Left.
	/// </summary>
	internal static unsafe void CopyByteValue(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe ElementAllocator* SelectElementAllocator(ElementAllocator* self)
	{
		return self;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ElementAllocatorAlt* CopyAssignElementAllocator(ElementAllocatorAlt* self, ElementAllocatorAlt* other)
	{
		return self;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ElementAllocator* AssignElementAllocator(ElementAllocator* self, ElementAllocator* other)
	{
		return self;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NodeAllocator* AssignNodeAllocator(NodeAllocator* self, NodeAllocator* other)
	{
		return self;
	}

	internal static unsafe ArgumentPointer* PassThroughDimensionRef(ArgumentPointer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Unit* PassThroughUnit(Unit* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Frees a 72-byte block, the same per-node size that AllocateNodesCount multiplies by. The
	/// allocator argument is not used.
	/// </summary>
	internal static unsafe void DeallocateNodeEntry(NodeAllocator* _Al, NodeEntry* _Ptr)
	{
		delete(_Ptr, 72uL);
	}

	internal static unsafe BoolHandle* PassThroughBoolHandle(BoolHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the handle's address in the pair's first word and returns self. InitPairHolder and
	/// InitValueHolder store their handle the same way.
	/// </summary>
	internal static unsafe PairHolder* StoreHandleInPair(PairHolder* self, BoolHandle* handle)
	{
		*(long*)self = (long)handle;
		return self;
	}

	internal static unsafe Allocator* PassThroughAllocator(Allocator* self)
	{
		return self;
	}

	internal static unsafe NodeAllocator* PassThroughNodeAllocator(NodeAllocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocates one byte more than the stored capacity and then puts the capacity back. A capacity
	/// of 15 requests 16 bytes from AllocateBytesCount and still reads 15 afterwards. The counter
	/// is changed in place during the call, so it must not be shared with other code that reads it
	/// meanwhile.
	/// </summary>
	internal static unsafe sbyte* AllocateElementsWithGuard(ElementAllocator* _Al, ulong* _Capacity)
	{
		*(long*)_Capacity += 1L;
		ulong num = (ulong)(*(long*)_Capacity);
		sbyte* ptr = AllocateBytesCount(_Al, num);
		*(long*)_Capacity += -1L;
		return ptr;
	}

	internal static unsafe sbyte* PassThroughBytePointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies one 8-byte pointer word from source into _Obj. Both slots then refer to the same
	/// buffer.
	/// </summary>
	internal static unsafe void CopyPointerValue(sbyte** _Obj, sbyte** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal static unsafe ElementAllocator* GetElementAllocator(ElementAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ListLink* PassThroughListLink(ListLink* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Adds 1 to the index before dispatching, so callers pass a zero-based alternative index and
	/// the dispatcher receives it shifted by one.
	/// </summary>
	internal static unsafe void DestroyComponentAtIndex(ulong _Idx, ComponentContainer* _Obj, ComponentDispatcher* _Func)
	{
		DispatchComponentDestroy(_Idx + 1, _Func, _Obj);
	}

	/// <summary>
	/// After the +1 shift in this method, DestroyComponentByIndex destroys an absolute component
	/// for index 0, a derived one for 1, and a primitive one for 2 and above. An index of
	/// ulong.MaxValue wraps to 0, and then nothing is destroyed.
	/// </summary>
	internal static unsafe void DestroyComponentAtIndexAlt(ulong _Idx, ComponentContainer* _Obj, VariantBase.Scope.DestroyVisitor* _Func)
	{
		DestroyComponentByIndex(_Idx + 1, _Func, _Obj);
	}

	internal static unsafe ListBase* PassThroughListBase(ListBase* _Val)
	{
		return _Val;
	}

	internal static unsafe ListBase* ForwardListBase(ListBase* _Val)
	{
		return _Val;
	}

	internal static unsafe NodeAllocator* ForwardNodeAllocator(NodeAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe TreeBase* PassThroughTreeBase(TreeBase* _Val)
	{
		return _Val;
	}

	internal static unsafe void CopyPointerValueAlt(sbyte** _Obj, sbyte** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	/// <summary>
	/// The float handle's own address is reused as the allocator handle.
	/// </summary>
	internal static unsafe AllocatorHandle* AllocatorHandleFromFloat(FloatHandle* self)
	{
		return (AllocatorHandle*)self;
	}

	/// <summary>
	/// Returns the pointer to the larger value and picks _Left on a tie. Values 3 and 7 return
	/// _Right; values 5 and 5 return _Left.
	/// </summary>
	internal static unsafe ulong* MaxUnsignedPointer(ulong* _Left, ulong* _Right)
	{
		ulong* result = (*_Left >= *_Right) ? _Left : _Right;
		return result;
	}

	internal static unsafe AllocatorHandle* AssignAllocatorHandle(AllocatorHandle* self)
	{
		return self;
	}

	/// <summary>
	/// Holder-to-component accessors are plain casts with no offset.
	/// </summary>
	internal static unsafe PrimitiveUnitComponent* PrimitiveHolderToComponent(PrimitiveHolder* self)
	{
		return (PrimitiveUnitComponent*)self;
	}

	internal static unsafe PrimitiveUnitComponent* PrimitiveHolderToComponentAlt(PrimitiveHolder* self)
	{
		return (PrimitiveUnitComponent*)self;
	}

	internal static unsafe DerivedUnitComponent* DerivedHolderToComponent(DerivedHolder* self)
	{
		return (DerivedUnitComponent*)self;
	}

	internal static unsafe DerivedUnitComponent* DerivedHolderToComponentAlt(DerivedHolder* self)
	{
		return (DerivedUnitComponent*)self;
	}

	internal static unsafe AbsoluteUnitComponent* AbsoluteComponentFromContainer(ComponentContainer* self)
	{
		return (AbsoluteUnitComponent*)self;
	}

	internal static unsafe AbsoluteUnitComponent* AbsoluteComponentFromContainerAlt(ComponentContainer* self)
	{
		return (AbsoluteUnitComponent*)self;
	}

	internal static unsafe ComponentContainer* PassThroughComponentContainer(ComponentContainer* self)
	{
		return self;
	}

	internal static unsafe ComponentContainer* ContainerFromLink(ContainerLink* self)
	{
		return (ComponentContainer*)self;
	}

	internal static unsafe ComponentContainer* ContainerFromLinkAlt(ContainerLink* self)
	{
		return (ComponentContainer*)self;
	}

	internal static unsafe Dimension* DimensionFromArgumentAlt(ArgumentPointer* self)
	{
		return (Dimension*)self;
	}

	internal static unsafe NodeAllocator* NodeAllocatorFromBase(NodeBaseRef* self)
	{
		return (NodeAllocator*)self;
	}

	internal static unsafe NodeAllocator* NodeAllocatorFromBaseAlt(NodeBaseRef* self)
	{
		return (NodeAllocator*)self;
	}

	/// <summary>
	/// Stores a new sentinel from CreateListSentinel in the head's first word. Any value the word
	/// held before is not freed here.
	/// </summary>
	internal static unsafe void DestroyListHead(ListHead* self)
	{
		*(long*)self = (long)CreateListSentinel((NodeAllocator*)self);
	}

	/// <summary>
	/// Ignores the list head and returns nodeRef unchanged.
	/// </summary>
	internal static unsafe NodeRef* SelectNodeRef(ListHead* self, NodeRef* nodeRef)
	{
		return nodeRef;
	}

	internal static unsafe ElementAllocator* ElementAllocatorFromContainer(ContainerBaseAlt* self)
	{
		return (ElementAllocator*)self;
	}

	internal static unsafe ElementAllocator* ElementAllocatorFromContainerAlt(ContainerBaseAlt* self)
	{
		return (ElementAllocator*)self;
	}

	internal static unsafe void ClearTreeBuffer(TreeBase._Bxty* self)
	{
	}

	internal static unsafe void ClearTreeBase(TreeBase* self)
	{
	}

	internal static unsafe void SwapBoolHandles(BoolHandle* self, BoolHandle* _Right)
	{
	}

	/// <summary>
	/// Returns 9223372036854775807, the same number GetMaxLongValue returns, as an unsigned value.
	/// </summary>
	internal static unsafe ulong GetMaxSizeTypeValue(BoolHandle* self)
	{
		return 9223372036854775807uL;
	}

	/// <summary>
	/// Forwards the reference, viewed as its node base, to DestroyTreeNodeBase.
	/// </summary>
	internal static unsafe void DestroyTreeNodeRef(TreeNodeRef* self)
	{
		DestroyTreeNodeBase((TreeNodeBase*)self);
	}

	internal static unsafe Dimension* ReturnDimension(Dimension* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// In-place division of _Obj by other, done entirely by DivideDimensions.
	/// </summary>
	internal static unsafe void ApplyDimensionDivision(Dimension* _Obj, Dimension* other)
	{
		DivideDimensions(_Obj, other);
	}

	internal static unsafe Unit* ReturnUnitPointer(Unit* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// The allocator argument is not used; the division happens in place through DivideUnits.
	/// </summary>
	internal static unsafe void ApplyUnitDivision(AllocatorHandle* allocator, Unit* _Ptr, Unit* other)
	{
		DivideUnits(_Ptr, other);
	}

	/// <summary>
	/// Reads the count through the pointer and hands it to AllocateUnitsCount, so the same cap and
	/// 136-byte stride apply.
	/// </summary>
	internal static unsafe Unit* AllocateUnitArray(AllocatorHandle* _Al, ulong* _Count)
	{
		return AllocateUnitsCount(_Al, (ulong)(*(long*)_Count));
	}

	/// <summary>
	/// Both readers take the first word of the slot as a Unit pointer without changing the slot.
	/// </summary>
	internal static unsafe Unit* ReadUnitPointer(Unit** _It)
	{
		return (Unit*)(*(long*)_It);
	}

	internal static unsafe Unit* ReadUnitPointerAlt(Unit** _It)
	{
		return (Unit*)(*(long*)_It);
	}

	/// <summary>
	/// Stores the new value and returns the old one. A slot holding 100 with a new value of 200
	/// ends at 200, and 100 is returned.
	/// </summary>
	internal static unsafe NodeEntry* ExchangePointerValue(NodeEntry** _Val, NodeEntry** _New_val)
	{
		long num = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NodeEntry*)num;
	}

	internal static unsafe void ReleaseNodeEntryPointer(NodeEntry** _Obj)
	{
	}

	internal static unsafe BoolHandle* BoolHandleFromNodePointer(NodePointer* _Val)
	{
		return (BoolHandle*)_Val;
	}

	internal static unsafe NodeEntry** ForwardNodeEntryPointer(NodeEntry** _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* ForwardBool(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the handle's address in the pair's first word. InitPairHolderExact does the same and
	/// ignores its tag.
	/// </summary>
	internal static unsafe PairHolder* InitPairHolder(PairHolder* self, BoolHandle* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal static unsafe NodePointer* PassThroughNodePointer(NodePointer* _Val)
	{
		return _Val;
	}

	internal static unsafe piecewise_construct_t* ForwardPiecewiseConstruct(piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PairHolder* ForwardPairHolder(PairHolder* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Allocator* ForwardAllocator(Allocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one node pointer word, so both slots then refer to the same node.
	/// </summary>
	internal static unsafe void CopyNodeEntryPointer(NodeEntry** _Obj, NodeEntry** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal static unsafe NodeEntry** PassThroughNodeEntryPointer(NodeEntry** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NodeRef* ForwardNodeRef(NodeRef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _One_then_variadic_args_t* ForwardOneThenVariadic(_One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte* AllocateElementArray(ElementAllocator* _Al, ulong* _Count)
	{
		return AllocateBytesCount(_Al, (ulong)(*(long*)_Count));
	}

	internal static unsafe sbyte** PassThroughPointerValue(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte** ForwardPointerValue(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ReleaseUnitAllocation(AllocatorHandle* allocator, Unit* _Ptr)
	{
		DestroyUnit(_Ptr);
	}

	/// <summary>
	/// Dispatches on the raw index: 0 does nothing, 1 destroys an absolute component, 2 a derived
	/// one, and any other value a primitive one. Each case reinterprets the container's own address
	/// as that component type.
	/// </summary>
	internal static unsafe void DestroyComponentByIndex(ulong _Idx, VariantBase.Scope.DestroyVisitor* _Func, ComponentContainer* _Obj)
	{
		if (_Idx != 0)
		{
			if (_Idx != 1)
			{
				if (_Idx != 2)
				{
					DestroyPrimitiveComponent((PrimitiveUnitComponent*)_Obj);
				}
				else
				{
					DestroyDerivedComponent((DerivedUnitComponent*)_Obj);
				}
			}
			else
			{
				DestroyAbsoluteComponent((AbsoluteUnitComponent*)_Obj);
			}
		}
	}

	internal static unsafe NodeRef* ReturnNodeRef(NodeRef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _Zero_then_variadic_args_t* ForwardZeroThenVariadic(_Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** ReturnPointerValue(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as ExchangePointerValue, but the new value is read through an untyped pointer.
	/// </summary>
	internal static unsafe NodeEntry* ExchangeNodeEntryPointer(NodeEntry** _Val, void** _New_val)
	{
		long num = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NodeEntry*)num;
	}

	/// <summary>
	/// Swaps the two node pointer words through one temporary, so the values end up exchanged.
	/// </summary>
	internal static unsafe void SwapNodePointers(NodeEntry** _Left, NodeEntry** _Right)
	{
		NodeEntry* ptr = (NodeEntry*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)ptr;
	}

	/// <summary>
	/// Swaps two 64-bit values through a temporary.
	/// </summary>
	internal static unsafe void SwapUnsignedValues(ulong* _Left, ulong* _Right)
	{
		ulong num = (ulong)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)num;
	}

	internal static unsafe void ReleasePointerValue(sbyte** _Obj)
	{
	}

	internal static long GetMaxLongValue()
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Returns the pointer to the smaller value and also picks _Left on a tie. Values 4 and 4
	/// return _Left; values 9 and 2 return _Right.
	/// </summary>
	internal static unsafe ulong* MinUnsignedPointer(ulong* _Left, ulong* _Right)
	{
		ulong* result = (*_Right >= *_Left) ? _Left : _Right;
		return result;
	}

	internal static unsafe AllocatorHandle* AllocatorHandleFromSource(AllocatorSource* self)
	{
		return (AllocatorHandle*)self;
	}

	internal static unsafe void ConstructUnitRange(FloatHandle* self, Unit* first, Unit* last)
	{
	}

	/// <summary>
	/// The same unit-count cap that AllocateUnitsCount checks before it multiplies.
	/// </summary>
	internal static unsafe ulong GetUnitMaxCount(FloatHandle* self)
	{
		return 135637824071393761uL;
	}

	internal static unsafe NodeRef* NodeRefFromListHead(ListHead* self)
	{
		return (NodeRef*)self;
	}

	/// <summary>
	/// The same node-count cap that AllocateNodesCount checks before it multiplies.
	/// </summary>
	internal static unsafe ulong GetNodeMaxCount(ListHead* self)
	{
		return 256204778801521550uL;
	}

	/// <summary>
	/// Self is ignored. The result is true only when CompareHandles is negative, so equal handles
	/// give false. IsLessBySize uses the same comparison.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsLessByValue(NodeRef* self, BoolHandle* _Left, BoolHandle* _Right)
	{
		return CompareHandles(_Left, _Right) < 0;
	}

	/// <summary>
	/// Byte allocations have no count cap, as AllocateBytesCount shows.
	/// </summary>
	internal static unsafe ulong GetElementMaxCount(ElementAllocator* allocator)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// A Unit occupies 136 bytes, the same stride that AllocateUnitsCount multiplies by. Bit 0 of
	/// flags decides whether that block is freed after DestroyUnit.
	/// </summary>
	internal static unsafe void* DisposeUnit(Unit* self, uint flags)
	{
		DestroyUnit(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 136uL);
		}

		return self;
	}

	internal static unsafe void CopyComponentRange(ComponentDispatcher* self, SourceRange _Source)
	{
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsLessBySize(BoolHandle* _Left, BoolHandle* _Right)
	{
		return CompareHandles(_Left, _Right) < 0;
	}

	internal static unsafe Dimension* ReturnDimensionValue(Dimension* _Val)
	{
		return _Val;
	}

	internal static unsafe Unit** ForwardUnitPointer(Unit** _Arg)
	{
		return _Arg;
	}

	internal static unsafe PairHolder* InitPairHolderExact(PairHolder* self, _Exact_args_t tag, BoolHandle* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal static unsafe NodeEntry** ReturnNodeEntryPointer(NodeEntry** _Val)
	{
		return _Val;
	}

	internal static unsafe NodeEntry** ReturnNodeEntryPointerAlt(NodeEntry** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Resolves the node through ResolveNodeFromList, which also passes along the head's first
	/// word.
	/// </summary>
	internal static unsafe NodeEntry* ResolveListNodePointer(ListHead* self, NodePointer* _Val)
	{
		return ResolveNodeFromList(self, _Val);
	}

	internal static unsafe void AssignNodeEntryPointer(NodeEntry** _Obj, NodeEntry** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal static unsafe NodeEntry** SelectNodeEntryPointer(NodeEntry** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ulong* ForwardUnsignedPointer(ulong* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ulong GetAllocatorMaxCount(AllocatorHandle* allocator)
	{
		return 135637824071393761uL;
	}

	internal static unsafe AllocatorHandle* AllocatorHandleFromFloatAlt(FloatHandle* self)
	{
		return (AllocatorHandle*)self;
	}

	/// <summary>
	/// Counts above the cap go to ThrowLengthError before the multiply. At the cap,
	/// 135637824071393761 × 136 is 18446744073709551496, which still fits in a ulong. A count of 0
	/// gives null, 10 gives 1360 bytes from AllocateBlock, and 31 gives 4216 bytes, at or above
	/// 4096, from AllocateLargeBlock.
	/// </summary>
	internal static unsafe Unit* AllocateUnitsCount(AllocatorHandle* self, ulong _Count)
	{
		if (_Count > 135637824071393761L)
		{
			ThrowLengthError();
		}

		ulong num = _Count * 136;
		void* result;
		if (num == 0L)
		{
			result = null;
		}
		else if (num >= 4096L)
		{
			result = AllocateLargeBlock(num);
		}
		else
		{
			result = AllocateBlock(num);
		}

		return (Unit*)result;
	}

	internal static unsafe NodeRef* NodeRefFromSource(NodeRefSource* self)
	{
		return (NodeRef*)self;
	}

	internal static unsafe ulong GetNodeAllocatorMaxCount(NodeAllocator* allocator)
	{
		return 256204778801521550uL;
	}

	/// <summary>
	/// Same flow with a 72-byte stride. The cap times 72 is 18446744073709551600, still within a
	/// ulong. A count of 56 gives 4032 bytes from AllocateBlock, and 57 gives 4104 bytes from
	/// AllocateLargeBlock.
	/// </summary>
	internal static unsafe NodeEntry* AllocateNodesCount(NodeAllocator* self, ulong _Count)
	{
		if (_Count > 256204778801521550L)
		{
			ThrowLengthError();
		}

		ulong num = _Count * 72;
		void* result;
		if (num == 0L)
		{
			result = null;
		}
		else if (num >= 4096L)
		{
			result = AllocateLargeBlock(num);
		}
		else
		{
			result = AllocateBlock(num);
		}

		return (NodeEntry*)result;
	}

	internal static unsafe NodeAllocator* SelectNodeAllocator(NodeAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// The count is already a byte count and has no cap. Zero gives null, 4095 goes to
	/// AllocateBlock, and 4096 or more goes to AllocateLargeBlock.
	/// </summary>
	internal static unsafe sbyte* AllocateBytesCount(ElementAllocator* self, ulong _Count)
	{
		void* result;
		if (_Count == 0L)
		{
			result = null;
		}
		else if (_Count >= 4096L)
		{
			result = AllocateLargeBlock(_Count);
		}
		else
		{
			result = AllocateBlock(_Count);
		}

		return (sbyte*)result;
	}

	/// <summary>
	/// The tag is unused. The container, viewed as an absolute component, has value subtracted from
	/// it through SubtractAbsoluteComponents.
	/// </summary>
	internal static unsafe void DestroyAbsoluteComponentTag(ComponentContainer* _Obj, AbsoluteTag* tag, AbsoluteUnitComponent* value)
	{
		SubtractAbsoluteComponents((AbsoluteUnitComponent*)_Obj, value);
	}

	internal static unsafe Unit* ReturnUnit(Unit* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator is unused, and the product is formed in place by MultiplyUnits.
	/// </summary>
	internal static unsafe void ApplyUnitMultiplication(AllocatorHandle* allocator, Unit* _Ptr, Unit* other)
	{
		MultiplyUnits(_Ptr, other);
	}

	internal static unsafe Allocator* InitAllocatorExact(Allocator* self, _Exact_args_t tag)
	{
		return self;
	}

	internal static unsafe ValueHolder* InitValueHolder(ValueHolder* self, BoolHandle* _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	internal static unsafe BoolHandle* GetHandleFromPair(PairHolder* _Tuple)
	{
		return (BoolHandle*)(*(long*)_Tuple);
	}

	/// <summary>
	/// Reads the head's first word and passes it, together with the head viewed as a node
	/// allocator, to ResolveNodeFromAllocator.
	/// </summary>
	internal static unsafe NodeEntry* ResolveNodeFromList(ListHead* self, NodePointer* node)
	{
		long num = *(long*)self;
		return ResolveNodeFromAllocator((NodeAllocator*)self, num, node);
	}

	internal static unsafe void DestroyDerivedComponentTag(ComponentContainer* _Obj, DerivedTag* tag, DerivedUnitComponent* value)
	{
		SubtractDerivedComponents((DerivedUnitComponent*)_Obj, value);
	}

	/// <summary>
	/// Unlike its two siblings, this goes through AssignPrimitiveComponent, which reaches
	/// SubtractPrimitiveComponents one call later. The tag is passed by value.
	/// </summary>
	internal static unsafe void DestroyPrimitiveComponentTag(ComponentContainer* _Obj, PrimitiveTag* tag, PrimitiveUnitComponent* value)
	{
		AssignPrimitiveComponent(_Obj, *tag, value);
	}

	/// <summary>
	/// Size only, no allocation: counts above the cap go to ThrowLengthError, and a count of 2
	/// yields 272.
	/// </summary>
	internal static ulong GetUnitAllocationSize(ulong _Count)
	{
		if (_Count > 135637824071393761L)
		{
			ThrowLengthError();
		}

		return _Count * 136;
	}

	/// <summary>
	/// The same three-way split as AllocateBytesCount, without an allocator argument: zero gives
	/// null, below 4096 uses AllocateBlock, and 4096 or more uses AllocateLargeBlock.
	/// </summary>
	internal static unsafe void* AllocateRawBytes(ulong _Bytes)
	{
		if (_Bytes == 0L)
		{
			return null;
		}

		if (_Bytes >= 4096L)
		{
			return AllocateLargeBlock(_Bytes);
		}

		return AllocateBlock(_Bytes);
	}

	/// <summary>
	/// Node byte size for a count, with the same cap check. A count of 3 yields 216.
	/// </summary>
	internal static ulong GetNodeAllocationSize(ulong _Count)
	{
		if (_Count > 256204778801521550L)
		{
			ThrowLengthError();
		}

		return _Count * 72;
	}

	/// <summary>
	/// One byte per element, so the count is returned unchanged and has no cap.
	/// </summary>
	internal static ulong GetByteAllocationSize(ulong _Count)
	{
		return _Count;
	}

	internal static unsafe AllocatorHandle* AllocatorHandleFromSourceAlt(AllocatorSource* self)
	{
		return (AllocatorHandle*)self;
	}

	/// <summary>
	/// These tag-selected assignments subtract value from the container reinterpreted as that
	/// component type. The tag only chooses the overload and is not read.
	/// </summary>
	internal static unsafe ComponentContainer* AssignAbsoluteComponent(ComponentContainer* self, AbsoluteTag tag, AbsoluteUnitComponent* value)
	{
		SubtractAbsoluteComponents((AbsoluteUnitComponent*)self, value);
		return self;
	}

	internal static unsafe ComponentContainer* AssignDerivedComponent(ComponentContainer* self, DerivedTag tag, DerivedUnitComponent* value)
	{
		SubtractDerivedComponents((DerivedUnitComponent*)self, value);
		return self;
	}

	internal static unsafe ComponentContainer* AssignPrimitiveComponent(ComponentContainer* self, PrimitiveTag tag, PrimitiveUnitComponent* value)
	{
		SubtractPrimitiveComponents((PrimitiveUnitComponent*)self, value);
		return self;
	}

	internal static unsafe ComponentContainer* ReturnComponentContainer(ComponentContainer* _Val)
	{
		return _Val;
	}

	internal static unsafe AbsoluteTag* ForwardAbsoluteTag(AbsoluteTag* _Arg)
	{
		return _Arg;
	}

	internal static unsafe AbsoluteUnitComponent* ReturnAbsoluteComponent(AbsoluteUnitComponent* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PairHolder* ReturnPairHolder(PairHolder* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NodePointer* ReturnNodePointer(NodePointer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DerivedTag* ForwardDerivedTag(DerivedTag* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DerivedUnitComponent* ReturnDerivedComponent(DerivedUnitComponent* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PrimitiveTag* ForwardPrimitiveTag(PrimitiveTag* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PrimitiveUnitComponent* ReturnPrimitiveComponent(PrimitiveUnitComponent* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyNodeEntry(ListBase* self, NodeEntry* _Ptr)
	{
	}

	/// <summary>
	/// The tag type here does not match the component type: an AbsoluteTag leads to a derived
	/// subtraction, and the next method pairs a DerivedTag with a primitive subtraction. Trace by
	/// the parameter types.
	/// </summary>
	internal static unsafe DerivedHolder* AssignDerivedHolder(DerivedHolder* self, AbsoluteTag tag, DerivedUnitComponent* value)
	{
		SubtractDerivedComponents((DerivedUnitComponent*)self, value);
		return self;
	}

	internal static unsafe DerivedHolder* AssignDerivedHolderPrimitive(DerivedHolder* self, DerivedTag tag, PrimitiveUnitComponent* value)
	{
		SubtractPrimitiveComponents((PrimitiveUnitComponent*)self, value);
		return self;
	}

	internal static unsafe void DestroyHolderA(DerivedHolder* self)
	{
	}

	internal static unsafe PrimitiveHolder* AssignPrimitiveHolder(PrimitiveHolder* self, AbsoluteTag tag, PrimitiveUnitComponent* value)
	{
		SubtractPrimitiveComponents((PrimitiveUnitComponent*)self, value);
		return self;
	}

	internal static unsafe void DestroyHolderB(PrimitiveHolder* self)
	{
	}

	/// <summary>
	/// Second placement scope with the same behaviour: the given address is returned, nothing is
	/// allocated, and the matching delete does nothing.
	/// </summary>
	internal static unsafe void* @new(ulong size, void* _Where, PlacementScopeB.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal static unsafe void delete(void* block, void* where, PlacementScopeB.__clr_placement_new_t placement)
	{
	}

	/// <summary>
	/// Same shape as CopyAssignAllocatorMover, but it assigns through AssignAllocatorBaseSecond.
	/// </summary>
	internal static unsafe AllocatorMover* CopyAssignAllocatorMoverAlt(AllocatorMover* self, AllocatorMover* other)
	{
		AssignAllocatorBaseSecond((AllocatorBase*)self, (AllocatorBase*)other);
		return self;
	}

	internal static unsafe UnitsEngine* GetUnitsEngine(UnitsEngine* unitsEngine)
	{
		return unitsEngine;
	}

	/// <summary>
	/// Stores the wrapper's address in the handle's first word and returns self.
	/// </summary>
	internal static unsafe SmallHandle* InitResolveVariableHandle(SmallHandle* self, ResolveVariableWrapper* _This)
	{
		*(long*)self = (long)_This;
		return self;
	}

	/// <summary>
	/// Each DestroyNode method below reinterprets its node as the paired type and hands it to
	/// exactly one helper, so everything the teardown does happens in that helper.
	/// </summary>
	internal static unsafe void DestroyNodeA(ListNodeA* self)
	{
		DestroyDisposableNodeA((DisposableNodeA*)self);
	}

	/// <summary>
	/// The engine occupies 8 bytes. DestroyEngine always runs, and bit 0 of flags decides whether
	/// that block is freed.
	/// </summary>
	internal static unsafe void* DisposeUnitsEngine(UnitsEngine* self, uint flags)
	{
		DestroyEngine(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 8uL);
		}

		return self;
	}

	internal static unsafe void DestroyNodeB(ListNodeB* self)
	{
		DestroyDisposableNodeB((DisposableNodeB*)self);
	}

	internal static unsafe void DestroyNodeC(ListNodeC* self)
	{
		DestroyDisposableNodeC((DisposableNodeC*)self);
	}

	/// <summary>
	/// The wrapper's storage is released by FreeHandle, viewed as HandleStorage.
	/// </summary>
	internal static unsafe void DestroyResolveWrapper(ResolveVariableWrapper* self)
	{
		FreeHandle((HandleStorage*)self);
	}

	internal static unsafe void DestroyNodeD(OpaqueBlock64* self)
	{
		DestroyDisposableNodeD((DisposableNodeD*)self);
	}

	internal static unsafe void DestroyNodeE(ListNodeE* self)
	{
		DestroyDisposableNodeE((DisposableNodeE*)self);
	}

	internal static unsafe void DestroyNodeF(ListNodeF* self)
	{
		DestroyDisposableNodeF((DisposableNodeF*)self);
	}

	internal static unsafe void DestroyNodeG(ListNodeG* self)
	{
		DestroyDisposableNodeG((DisposableNodeG*)self);
	}

	internal static unsafe void DestroyNodeH(ListNodeH* self)
	{
		DestroyDisposableNodeH((DisposableNodeH*)self);
	}

	internal static unsafe void DestroyNodeI(ListNodeI* self)
	{
		DestroyDisposableNodeI((DisposableNodeI*)self);
	}

	internal static unsafe void DestroyNodeJ(ListNodeJ* self)
	{
		DestroyDisposableNodeJ((DisposableNodeJ*)self);
	}

	/// <summary>
	/// Here and in the M, O, Q and S variants, the helper called is a Construct…Base routine rather
	/// than a DestroyDisposableNode one.
	/// </summary>
	internal static unsafe void DestroyNodeK(ListNodeK* self)
	{
		ConstructQhBase((DisposableNodeK*)self);
	}

	internal static unsafe void DestroyNodeL(ListNodeL* self)
	{
		DestroyDisposableNodeL((DisposableNodeL*)self);
	}

	internal static unsafe void DestroyNodeM(ListNodeM* self)
	{
		ConstructQeBase((DisposableNodeM*)self);
	}

	internal static unsafe void DestroyNodeN(ListNodeN* self)
	{
		DestroyDisposableNodeN((DisposableNodeN*)self);
	}

	internal static unsafe void DestroyNodeO(ListNodeO* self)
	{
		ConstructQbBase((DisposableNodeO*)self);
	}

	internal static unsafe void DestroyNodeP(ListNodeP* self)
	{
		DestroyDisposableNodeP((DisposableNodeP*)self);
	}

	internal static unsafe void DestroyNodeQ(ListNodeQ* self)
	{
		ConstructPyBase((DisposableNodeQ*)self);
	}

	internal static unsafe void DestroyNodeR(ListNodeR* self)
	{
		DestroyDisposableNodeR((DisposableNodeR*)self);
	}

	internal static unsafe void DestroyNodeS(ListNodeS* self)
	{
		ConstructPvBase((DisposableNodeS*)self);
	}

	internal static unsafe void DestroyNodeT(ListNodeT* self)
	{
		DestroyDisposableNodeT((DisposableNodeT*)self);
	}

	/// <summary>
	/// In these last two the letters do not line up: DestroyNodeU takes a ListNodeU and calls
	/// DestroyListNodeV, and DestroyNodeV takes a ListNodeW and passes a DisposableNodeU. Follow
	/// the parameter types, not the method names.
	/// </summary>
	internal static unsafe void DestroyNodeU(ListNodeU* self)
	{
		DestroyListNodeV((ListNodeV*)self);
	}

	internal static unsafe void DestroyNodeV(ListNodeW* self)
	{
		DestroyDisposableNodeU((DisposableNodeU*)self);
	}
}
