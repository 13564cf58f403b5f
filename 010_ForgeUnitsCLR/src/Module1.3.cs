internal partial class Module1 {
    /// <summary>
    /// Passes _Obj first and source second to MultiplyDimensions, with both pointers unchanged.
    /// Whatever MultiplyDimensions writes through _Obj is this method's only effect, and nothing is
    /// returned.
    /// </summary>
    internal static unsafe void CopyDimension(Units.Dimension* _Obj, Units.Dimension* source) {
        MultiplyDimensions(_Obj, source);
    }
    /// <summary>
    /// Saves the pointer at *_Val, overwrites the slot with the pointer read from *_New_val, then
    /// returns the saved one. The read must come before the write, or the old value is lost and the
    /// new one is returned. Example: with *_Val = A and *_New_val = B, the slot ends as B and A is
    /// returned. If both arguments are the same address, the slot is unchanged and its value is
    /// returned. These are plain loads and stores, not Interlocked operations.
    /// </summary>
    internal static unsafe void* ExchangePointer(void** _Val, void** _New_val) {
        void* previous = *_Val;
        *_Val = *_New_val;
        return previous;
    }
    /// <summary>
    /// Same read-then-store exchange as ExchangePointer, typed for std.NodeRef2. Both arguments are
    /// dereferenced without a null check, so each must point to a readable pointer slot, and _Val
    /// to a writable one.
    /// </summary>
    internal static unsafe std.NodeRef2* ExchangeUaPointer(std.NodeRef2** _Val, std.NodeRef2** _New_val) {
        std.NodeRef2* previous = *_Val;
        *_Val = *_New_val;
        return previous;
    }
    internal static unsafe void ReleaseUaPointer(std.NodeRef2** _Obj) {
    }
    /// <summary>
    /// Exchange for std.NodeRefBase slots in the same order: save *_Val, store *_New_val, return
    /// the saved pointer.
    /// </summary>
    internal static unsafe std.NodeRefBase* ExchangeUbPointer(std.NodeRefBase** _Val, std.NodeRefBase** _New_val) {
        std.NodeRefBase* previous = *_Val;
        *_Val = *_New_val;
        return previous;
    }
    internal static unsafe void ReleaseUbPointer(std.NodeRefBase** _Obj) {
    }
    /// <summary>
    /// Exchange for std.NodeBlockRef slots. The return value is what the slot held before the call,
    /// never the pointer just stored.
    /// </summary>
    internal static unsafe std.NodeBlockRef* ExchangeUcPointer(std.NodeBlockRef** _Val, std.NodeBlockRef** _New_val) {
        std.NodeBlockRef* previous = *_Val;
        *_Val = *_New_val;
        return previous;
    }
    internal static unsafe void ReleaseUcPointer(std.NodeBlockRef** _Obj) {
    }
    /// <summary>
    /// Exchange for std.NodeSlotRef slots. A null pointer held in either slot is copied like any
    /// other value.
    /// </summary>
    internal static unsafe std.NodeSlotRef* ExchangeUdPointer(std.NodeSlotRef** _Val, std.NodeSlotRef** _New_val) {
        std.NodeSlotRef* previous = *_Val;
        *_Val = *_New_val;
        return previous;
    }
    internal static unsafe void ReleaseUdPointer(std.NodeSlotRef** _Obj) {
    }
    /// <summary>
    /// Exchange for std.NodeCellRef slots. Only the destination slot is written; *_New_val keeps
    /// its value after the call.
    /// </summary>
    internal static unsafe std.NodeCellRef* ExchangeUePointer(std.NodeCellRef** _Val, std.NodeCellRef** _New_val) {
        std.NodeCellRef* previous = *_Val;
        *_Val = *_New_val;
        return previous;
    }
    internal static unsafe void ReleaseUePointer(std.NodeCellRef** _Obj) {
    }
    /// <summary>
    /// Exchange for std.NodeLink slots, again returning the previous contents of *_Val after it has
    /// been replaced.
    /// </summary>
    internal static unsafe std.NodeLink* ExchangeGkPointer(std.NodeLink** _Val, std.NodeLink** _New_val) {
        std.NodeLink* previous = *_Val;
        *_Val = *_New_val;
        return previous;
    }
    internal static unsafe void ReleaseGkPointer(std.NodeLink** _Obj) {
    }
    /// <summary>
    /// Returns its argument as given, null included. Nothing is dereferenced, so any pointer value
    /// passes through.
    /// </summary>
    internal static unsafe std.AllocatorHandle* PassThroughHb(std.AllocatorHandle* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity on a pointer to a pointer: the Units.Unit** comes back as given, and neither level
    /// is read.
    /// </summary>
    internal static unsafe Units.Unit** PassThroughUnitPointer(Units.Unit** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.SymbolIndex pointers, like ForwardOb and ForwardObArg2, which also return
    /// their argument as is.
    /// </summary>
    internal static unsafe std.SymbolIndex* PassThroughOb(std.SymbolIndex* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns what IsSymbolIndexSet reports for _Obj. The U1 marshalling attribute makes the bool
    /// cross to unmanaged code as a single byte, not the default four-byte Win32 BOOL.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TestObState(std.SymbolIndex* _Obj) {
        return IsSymbolIndexSet(_Obj);
    }
    /// <summary>
    /// Returns _Arg unchanged. No copy of the SymbolIndex is made, so the caller keeps working on
    /// the same object.
    /// </summary>
    internal static unsafe std.SymbolIndex* ForwardOb(std.SymbolIndex* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.RecordCursor; the same address is returned, including null.
    /// </summary>
    internal static unsafe std.RecordCursor* PassThroughNz(std.RecordCursor* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.RecordCursor that returns the same pointer as PassThroughNz.
    /// </summary>
    internal static unsafe std.RecordCursor* ForwardNz(std.RecordCursor* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.DefinitionNode pointers.
    /// </summary>
    internal static unsafe std.DefinitionNode* PassThroughNv(std.DefinitionNode* _Val) {
        return _Val;
    }
    /// <summary>
    /// Fills target from _Obj by calling ConvertDefinitionNode with the source first and the
    /// destination second, the reverse of this method's parameter order. It then returns target so
    /// the call can be used as an expression. target must already point to writable storage, since
    /// this method allocates nothing.
    /// </summary>
    internal static unsafe std.OpaqueInt64A* ConstructNwFromNv(std.OpaqueInt64A* target, std.DefinitionNode* _Obj) {
        ConvertDefinitionNode(_Obj, target);
        return target;
    }
    /// <summary>
    /// Forwarding step for std.DefinitionNode; returns _Arg with no conversion, unlike
    /// ConstructNwFromNv.
    /// </summary>
    internal static unsafe std.DefinitionNode* ForwardNv(std.DefinitionNode* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.TokenStream pointers.
    /// </summary>
    internal static unsafe std.TokenStream* PassThroughNr(std.TokenStream* _Val) {
        return _Val;
    }
    /// <summary>
    /// Reads the first 8 bytes of guard as a ulong block. Only when the block is nonzero does it
    /// call delete with 64 as the second argument. Example: a guard holding 0 makes no call, so
    /// releasing an empty guard does nothing. The guard is not zeroed afterwards, so the caller
    /// must not release the same non-empty guard a second time.
    /// </summary>
    internal static unsafe void ReleaseAgGuard(std.ag.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 64ul);
        }
    }
    /// <summary>
    /// Identity for std.LexerState pointers.
    /// </summary>
    internal static unsafe std.LexerState* PassThroughNp(std.LexerState* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.LexerState, returning _Arg as given.
    /// </summary>
    internal static unsafe std.LexerState* ForwardNp(std.LexerState* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.LiteralPool pointers.
    /// </summary>
    internal static unsafe std.LiteralPool* PassThroughNj(std.LiteralPool* _Val) {
        return _Val;
    }
    /// <summary>
    /// Hands the LiteralPool to ReleaseLiteralPool. The pointer itself is not nulled here, so the
    /// caller's copy still holds the same address afterwards.
    /// </summary>
    internal static unsafe void DestroyNj(std.LiteralPool* _Obj) {
        ReleaseLiteralPool(_Obj);
    }
    /// <summary>
    /// Same zero-check-then-delete sequence as ReleaseAgGuard, also passing 64 as delete's second
    /// argument; only the guard type differs.
    /// </summary>
    internal static unsafe void ReleaseUGuard(std.u.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 64ul);
        }
    }
    /// <summary>
    /// Identity for std.ItemNode pointers.
    /// </summary>
    internal static unsafe std.ItemNode* PassThroughNi(std.ItemNode* _Val) {
        return _Val;
    }
    /// <summary>
    /// Hands the ItemNode to ReleaseItemNode and does nothing else; the caller's pointer is left as
    /// it was.
    /// </summary>
    internal static unsafe void DestroyNi(std.ItemNode* _Obj) {
        ReleaseItemNode(_Obj);
    }
    /// <summary>
    /// Forwarding step for std.ItemNode, returning the same address it received.
    /// </summary>
    internal static unsafe std.ItemNode* ForwardNi(std.ItemNode* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.StringHandle pointers; the string contents are neither read nor copied.
    /// </summary>
    internal static unsafe std.StringHandle* PassThroughNf(std.StringHandle* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.StringHandle, matching PassThroughNf.
    /// </summary>
    internal static unsafe std.StringHandle* ForwardNf(std.StringHandle* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.ScanBuffer pointers.
    /// </summary>
    internal static unsafe std.ScanBuffer* PassThroughNd(std.ScanBuffer* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.ScanBuffer that returns _Arg untouched.
    /// </summary>
    internal static unsafe std.ScanBuffer* ForwardNd(std.ScanBuffer* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.ReaderContext pointers.
    /// </summary>
    internal static unsafe std.ReaderContext* PassThroughNb(std.ReaderContext* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.ReaderContext; no state in the context is touched.
    /// </summary>
    internal static unsafe std.ReaderContext* ForwardNb(std.ReaderContext* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.HeaderBlock pointers.
    /// </summary>
    internal static unsafe std.HeaderBlock* PassThroughMw(std.HeaderBlock* _Val) {
        return _Val;
    }
    /// <summary>
    /// Reads the first 8 bytes of the TokenRef as a block and calls delete with 40 only when the
    /// block is nonzero. Each release method here passes its own fixed second argument to delete
    /// (40, 56, 64, 72, 88, 96, 120, 160 or 248). A new release method built from an existing one
    /// needs its constant checked as well.
    /// </summary>
    internal static unsafe void ReleaseVnBuffer(std.TokenRef* buffer) {
        ulong block = *(ulong*)buffer;
        if (block != 0ul) {
            delete(block, 40ul);
        }
    }
    /// <summary>
    /// Identity for std.WriterContext pointers.
    /// </summary>
    internal static unsafe std.WriterContext* PassThroughMu(std.WriterContext* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.WriterContext, returning _Arg as is.
    /// </summary>
    internal static unsafe std.WriterContext* ForwardMu(std.WriterContext* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.ExpressionTree pointers.
    /// </summary>
    internal static unsafe std.ExpressionTree* PassThroughMp(std.ExpressionTree* _Val) {
        return _Val;
    }
    /// <summary>
    /// Hands the tree to ReleaseExpressionTree; the pointer itself is neither freed nor cleared
    /// here.
    /// </summary>
    internal static unsafe void DestroyMp(std.ExpressionTree* _Obj) {
        ReleaseExpressionTree(_Obj);
    }
    /// <summary>
    /// Zero-check-then-delete release that passes 120 as delete's second argument; a zero first
    /// word means no call.
    /// </summary>
    internal static unsafe void ReleaseAaGuard(std.aa.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 120ul);
        }
    }
    /// <summary>
    /// Identity for std.GlobalRegistry pointers.
    /// </summary>
    internal static unsafe std.GlobalRegistry* PassThroughMk(std.GlobalRegistry* _Val) {
        return _Val;
    }
    /// <summary>
    /// Hands the registry to ReleaseGlobalRegistry and returns nothing.
    /// </summary>
    internal static unsafe void DestroyMk(std.GlobalRegistry* _Obj) {
        ReleaseGlobalRegistry(_Obj);
    }
    /// <summary>
    /// Release with 248 as delete's second argument, the largest constant among these guard
    /// releases; a zero block is skipped.
    /// </summary>
    internal static unsafe void ReleaseAcGuard(std.ac.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 248ul);
        }
    }
    /// <summary>
    /// Identity for std.ObjectGraph pointers.
    /// </summary>
    internal static unsafe std.ObjectGraph* PassThroughMf(std.ObjectGraph* _Val) {
        return _Val;
    }
    /// <summary>
    /// Hands the graph to ReleaseObjectGraph; the caller still holds the same address afterwards.
    /// </summary>
    internal static unsafe void DestroyMf(std.ObjectGraph* _Obj) {
        ReleaseObjectGraph(_Obj);
    }
    /// <summary>
    /// Release with 160 as delete's second argument; the nonzero test keeps an empty guard from
    /// reaching delete.
    /// </summary>
    internal static unsafe void ReleaseAeGuard(std.ae.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 160ul);
        }
    }
    /// <summary>
    /// Identity for std.QuantityValue pointers.
    /// </summary>
    internal static unsafe std.QuantityValue* PassThroughMa(std.QuantityValue* _Val) {
        return _Val;
    }
    /// <summary>
    /// Hands the value to ReleaseQuantityValue without further work.
    /// </summary>
    internal static unsafe void DestroyMa(std.QuantityValue* _Obj) {
        ReleaseQuantityValue(_Obj);
    }
    /// <summary>
    /// Release with 88 as delete's second argument. ReleaseNGuard, ReleaseAiGuard and
    /// ReleaseAmGuard use the same constant.
    /// </summary>
    internal static unsafe void ReleaseYGuard(std.y.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 88ul);
        }
    }
    /// <summary>
    /// Identity for std.MeasureSpan pointers.
    /// </summary>
    internal static unsafe std.MeasureSpan* PassThroughLu(std.MeasureSpan* _Val) {
        return _Val;
    }
    /// <summary>
    /// Hands the span to ReleaseMeasureSpan.
    /// </summary>
    internal static unsafe void DestroyLu(std.MeasureSpan* _Obj) {
        ReleaseMeasureSpan(_Obj);
    }
    /// <summary>
    /// Release with 64 as delete's second argument, the same as ReleaseAgGuard and ReleaseUGuard.
    /// </summary>
    internal static unsafe void ReleaseWGuard(std.w.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 64ul);
        }
    }
    /// <summary>
    /// Identity for std.ListNodeU pointers.
    /// </summary>
    internal static unsafe std.ListNodeU* PassThroughLp(std.ListNodeU* _Val) {
        return _Val;
    }
    /// <summary>
    /// Reads the TokenBlock's first 8 bytes as a block and calls delete with 72 only when the block
    /// is nonzero.
    /// </summary>
    internal static unsafe void ReleaseVoBuffer(std.TokenBlock* buffer) {
        ulong block = *(ulong*)buffer;
        if (block != 0ul) {
            delete(block, 72ul);
        }
    }
    /// <summary>
    /// Identity for std.RangeNode. The RangeLink, RangeEntry, RangeSlot and RangeCell helpers below
    /// follow the same pattern: each returns its argument unchanged.
    /// </summary>
    internal static unsafe std.RangeNode* PassThroughLn(std.RangeNode* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.RangeNode, returning _Arg as given.
    /// </summary>
    internal static unsafe std.RangeNode* ForwardLn(std.RangeNode* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.RangeLink pointers.
    /// </summary>
    internal static unsafe std.RangeLink* PassThroughLl(std.RangeLink* _Val) {
        return _Val;
    }
    internal static unsafe std.RangeLink* ForwardLl(std.RangeLink* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.RangeEntry pointers.
    /// </summary>
    internal static unsafe std.RangeEntry* PassThroughLj(std.RangeEntry* _Val) {
        return _Val;
    }
    internal static unsafe std.RangeEntry* ForwardLj(std.RangeEntry* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.RangeSlot pointers.
    /// </summary>
    internal static unsafe std.RangeSlot* PassThroughLh(std.RangeSlot* _Val) {
        return _Val;
    }
    internal static unsafe std.RangeSlot* ForwardLh(std.RangeSlot* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.RangeCell pointers.
    /// </summary>
    internal static unsafe std.RangeCell* PassThroughLf(std.RangeCell* _Val) {
        return _Val;
    }
    internal static unsafe std.RangeCell* ForwardLf(std.RangeCell* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.FactorList pointers; ForwardLc below does the same.
    /// </summary>
    internal static unsafe std.FactorList* PassThroughLc(std.FactorList* _Val) {
        return _Val;
    }
    internal static unsafe std.FactorList* ForwardLc(std.FactorList* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.DimensionMap pointers.
    /// </summary>
    internal static unsafe std.DimensionMap* PassThroughKz(std.DimensionMap* _Val) {
        return _Val;
    }
    internal static unsafe std.DimensionMap* ForwardKz(std.DimensionMap* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.ExponentSet pointers.
    /// </summary>
    internal static unsafe std.ExponentSet* PassThroughKw(std.ExponentSet* _Val) {
        return _Val;
    }
    internal static unsafe std.ExponentSet* ForwardKw(std.ExponentSet* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.UnitCache pointers.
    /// </summary>
    internal static unsafe std.UnitCache* PassThroughKt(std.UnitCache* _Val) {
        return _Val;
    }
    internal static unsafe std.UnitCache* ForwardKt(std.UnitCache* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.ScaleTable pointers.
    /// </summary>
    internal static unsafe std.ScaleTable* PassThroughKq(std.ScaleTable* _Val) {
        return _Val;
    }
    internal static unsafe std.ScaleTable* ForwardKq(std.ScaleTable* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.ConvertibleEntry pointers.
    /// </summary>
    internal static unsafe std.ConvertibleEntry* PassThroughKp(std.ConvertibleEntry* _Val) {
        return _Val;
    }
    internal static unsafe std.ConvertibleEntry* ForwardKp(std.ConvertibleEntry* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.ConvertibleHandle pointers.
    /// </summary>
    internal static unsafe std.ConvertibleHandle* PassThroughKn(std.ConvertibleHandle* _Val) {
        return _Val;
    }
    internal static unsafe std.ConvertibleHandle* ForwardKn(std.ConvertibleHandle* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for UnitlessParser pointers; no parser state is read.
    /// </summary>
    internal static unsafe ForgeUnitsCLR.UnitlessParser* PassThroughUnitlessParser(ForgeUnitsCLR.UnitlessParser* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns ReadUnitlessParserValue for _Obj. Nothing is cached here, so every call reads again.
    /// </summary>
    internal static unsafe double GetUnitlessParserValue(ForgeUnitsCLR.UnitlessParser* _Obj) {
        return ReadUnitlessParserValue(_Obj);
    }
    /// <summary>
    /// Release with 56 as delete's second argument; a zero first word skips delete.
    /// </summary>
    internal static unsafe void ReleasePGuard(std.p.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 56ul);
        }
    }
    /// <summary>
    /// Identity for std.SuffixTable pointers.
    /// </summary>
    internal static unsafe std.SuffixTable* PassThroughKk(std.SuffixTable* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns the double that ReadSuffixTableValue produces for the table, with no conversion or
    /// rounding added here.
    /// </summary>
    internal static unsafe double GetKkValue(std.SuffixTable* _Obj) {
        return ReadSuffixTableValue(_Obj);
    }
    /// <summary>
    /// Forwarding step for std.SuffixTable.
    /// </summary>
    internal static unsafe std.SuffixTable* ForwardKk(std.SuffixTable* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for Parser pointers.
    /// </summary>
    internal static unsafe ForgeUnitsCLR.Parser* PassThroughParser(ForgeUnitsCLR.Parser* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns ReadParserValue for _Obj. This is the Parser counterpart of GetUnitlessParserValue.
    /// </summary>
    internal static unsafe double GetParserValue(ForgeUnitsCLR.Parser* _Obj) {
        return ReadParserValue(_Obj);
    }
    /// <summary>
    /// Release with 88 as delete's second argument; skipped when the first 8 bytes are zero.
    /// </summary>
    internal static unsafe void ReleaseNGuard(std.n.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 88ul);
        }
    }
    /// <summary>
    /// Identity for std.ListNodeA pointers.
    /// </summary>
    internal static unsafe std.ListNodeA* PassThroughJt(std.ListNodeA* _Val) {
        return _Val;
    }
    /// <summary>
    /// Identity for std.OpaqueBlock64 pointers.
    /// </summary>
    internal static unsafe std.OpaqueBlock64* PassThroughKj(std.OpaqueBlock64* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for std.BoolHandle, the type CopyAssignKb and CopyAssignKc cast their
    /// operands to.
    /// </summary>
    internal static unsafe std.BoolHandle* ForwardBo(std.BoolHandle* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.AliasEntry pointers.
    /// </summary>
    internal static unsafe std.AliasEntry* PassThroughKh(std.AliasEntry* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns ReadAliasEntryValue for the entry as a double.
    /// </summary>
    internal static unsafe double GetKhValue(std.AliasEntry* _Obj) {
        return ReadAliasEntryValue(_Obj);
    }
    /// <summary>
    /// Release with 88 as delete's second argument, zero-checked like the others.
    /// </summary>
    internal static unsafe void ReleaseAiGuard(std.ai.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 88ul);
        }
    }
    /// <summary>
    /// Identity for std.ConversionRule pointers.
    /// </summary>
    internal static unsafe std.ConversionRule* PassThroughKd(std.ConversionRule* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns ReadConversionRuleFlag for _Obj, marshalled as a one-byte bool like TestObState.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TestKdValue(std.ConversionRule* _Obj) {
        return ReadConversionRuleFlag(_Obj);
    }
    /// <summary>
    /// Release with 88 as delete's second argument.
    /// </summary>
    internal static unsafe void ReleaseAmGuard(std.am.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 88ul);
        }
    }
    /// <summary>
    /// Identity for std.PrefixTable pointers.
    /// </summary>
    internal static unsafe std.PrefixTable* PassThroughJv(std.PrefixTable* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns ReadPrefixTableValue for the table.
    /// </summary>
    internal static unsafe double GetJvValue(std.PrefixTable* _Obj) {
        return ReadPrefixTableValue(_Obj);
    }
    /// <summary>
    /// Release with 96 as delete's second argument; a zero first word means no call.
    /// </summary>
    internal static unsafe void ReleaseAkGuard(std.ak.__l2._Guard_type* guard) {
        ulong block = *(ulong*)guard;
        if (block != 0ul) {
            delete(block, 96ul);
        }
    }
    /// <summary>
    /// Identity for SmallHandle pointers.
    /// </summary>
    internal static unsafe ForgeUnitsCLR.Core.SmallHandle* PassThroughJu(ForgeUnitsCLR.Core.SmallHandle* _Val) {
        return _Val;
    }
    /// <summary>
    /// Forwarding step for SmallHandle, returning _Arg as given.
    /// </summary>
    internal static unsafe ForgeUnitsCLR.Core.SmallHandle* ForwardJu(ForgeUnitsCLR.Core.SmallHandle* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Identity for std.NodeLink2. The NodeLinkBase, NodeBlockLink, NodeSlotLink and NodeCellLink
    /// helpers that follow do the same for their own types.
    /// </summary>
    internal static unsafe std.NodeLink2* PassThroughRf2(std.NodeLink2* _Val) {
        return _Val;
    }
    internal static unsafe std.NodeLinkBase* PassThroughRh2(std.NodeLinkBase* _Val) {
        return _Val;
    }
    internal static unsafe std.NodeBlockLink* PassThroughRj2(std.NodeBlockLink* _Val) {
        return _Val;
    }
    internal static unsafe std.NodeSlotLink* PassThroughRl2(std.NodeSlotLink* _Val) {
        return _Val;
    }
    internal static unsafe std.NodeCellLink* PassThroughRn2(std.NodeCellLink* _Val) {
        return _Val;
    }
    /// <summary>
    /// Reinterprets the address as a Units.PrefixOrSuffix. A C# pointer cast applies no offset and
    /// no type check, so the result is the same address as value.
    /// </summary>
    internal static unsafe Units.PrefixOrSuffix* CastToPrefixOrSuffix(std.PrefixOrSuffixBase* value) {
        return (Units.PrefixOrSuffix*)value;
    }
    /// <summary>
    /// Reads the first 8 bytes of buffer as a block and calls FreeBlock only when it is nonzero.
    /// Unlike the guard releases, no second argument is passed.
    /// </summary>
    internal static unsafe void FreeVv(std.HeapBlock* buffer) {
        ulong block = *(ulong*)buffer;
        if (block != 0ul) {
            FreeBlock(block);
        }
    }
    /// <summary>
    /// Reports through ReportCapacityExceeded when _Newcapacity is strictly greater than
    /// GetUnitMaxCount(target), then calls ReallocateFloatHandle. Example: with a maximum of 10, a
    /// request of 10 passes the check and 11 triggers the report. The reallocation call comes after
    /// the if block, not inside an else.
    /// </summary>
    internal static unsafe void ReserveFg(std.FloatHandle* target, ulong _Newcapacity) {
        if (_Newcapacity > GetUnitMaxCount(target)) {
            ReportCapacityExceeded();
        }
        ReallocateFloatHandle(target, _Newcapacity);
    }
    /// <summary>
    /// Reinterprets both pointers as OpcodeSequence and calls AssignOpcodeSequence(target, source),
    /// then returns target so assignments can be chained. CopyAssignJv uses CopyOpcodeSequence for
    /// the same type.
    /// </summary>
    internal static unsafe std.PrefixTable* AssignJv(std.PrefixTable* target, std.PrefixTable* source) {
        AssignOpcodeSequence((std.OpcodeSequence*)target, (std.OpcodeSequence*)source);
        return target;
    }
    /// <summary>
    /// Identity for std.UnitView pointers.
    /// </summary>
    internal static unsafe std.UnitView* IdentityUv(std.UnitView* value) {
        return value;
    }
    /// <summary>
    /// Casts to ListNodeV and calls AssignListNodeV(target, source). CopyAssignLp calls
    /// CopyListNodeV instead.
    /// </summary>
    internal static unsafe std.ListNodeU* AssignLp(std.ListNodeU* target, std.ListNodeU* source) {
        AssignListNodeV((std.ListNodeV*)target, (std.ListNodeV*)source);
        return target;
    }
    /// <summary>
    /// Casts both operands to AllocatorBase and calls AssignAllocator; AssignLt does exactly the
    /// same for its own pointer type.
    /// </summary>
    internal static unsafe std.DimensionAllocator* AssignLs(std.DimensionAllocator* target, std.DimensionAllocator* source) {
        AssignAllocator((std.AllocatorBase*)target, (std.AllocatorBase*)source);
        return target;
    }
    internal static unsafe std.DimensionAllocatorAlt* AssignLt(std.DimensionAllocatorAlt* target, std.DimensionAllocatorAlt* source) {
        AssignAllocator((std.AllocatorBase*)target, (std.AllocatorBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to MeasureSpanBase and calls AssignMeasureSpanBase, returning target.
    /// </summary>
    internal static unsafe std.MeasureSpan* AssignLu(std.MeasureSpan* target, std.MeasureSpan* source) {
        AssignMeasureSpanBase((std.MeasureSpanBase*)target, (std.MeasureSpanBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to MultiplyDimensions, the same helper CopyDimension uses; AssignLz does the same.
    /// CopyAssignLy and CopyAssignLz call DivideDimensions, so Assign and CopyAssign differ for
    /// these types.
    /// </summary>
    internal static unsafe std.DimensionValue* AssignLy(std.DimensionValue* target, std.DimensionValue* source) {
        MultiplyDimensions((Units.Dimension*)target, (Units.Dimension*)source);
        return target;
    }
    internal static unsafe std.DimensionValueAlt* AssignLz(std.DimensionValueAlt* target, std.DimensionValueAlt* source) {
        MultiplyDimensions((Units.Dimension*)target, (Units.Dimension*)source);
        return target;
    }
    /// <summary>
    /// Casts to QuantityValueBase and calls AssignQuantityValueBase; CopyAssignMa uses
    /// CopyQuantityValueBase.
    /// </summary>
    internal static unsafe std.QuantityValue* AssignMa(std.QuantityValue* target, std.QuantityValue* source) {
        AssignQuantityValueBase((std.QuantityValueBase*)target, (std.QuantityValueBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to DivideFactors, as AssignMe does. CopyAssignMd and CopyAssignMe call
    /// MultiplyFactors instead.
    /// </summary>
    internal static unsafe std.FactorValue* AssignMd(std.FactorValue* target, std.FactorValue* source) {
        DivideFactors((Units.Factor*)target, (Units.Factor*)source);
        return target;
    }
    internal static unsafe std.FactorValueAlt* AssignMe(std.FactorValueAlt* target, std.FactorValueAlt* source) {
        DivideFactors((Units.Factor*)target, (Units.Factor*)source);
        return target;
    }
    /// <summary>
    /// Casts to ObjectGraphBase and calls AssignObjectGraphBase, returning target.
    /// </summary>
    internal static unsafe std.ObjectGraph* AssignMf(std.ObjectGraph* target, std.ObjectGraph* source) {
        AssignObjectGraphBase((std.ObjectGraphBase*)target, (std.ObjectGraphBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to DivideUnits, as AssignMj does. The CopyAssign pair for these types calls
    /// MultiplyUnits.
    /// </summary>
    internal static unsafe std.UnitValue* AssignMi(std.UnitValue* target, std.UnitValue* source) {
        DivideUnits((Units.Unit*)target, (Units.Unit*)source);
        return target;
    }
    internal static unsafe std.UnitValueAlt* AssignMj(std.UnitValueAlt* target, std.UnitValueAlt* source) {
        DivideUnits((Units.Unit*)target, (Units.Unit*)source);
        return target;
    }
    /// <summary>
    /// Casts to GlobalRegistryBase and calls AssignGlobalRegistryBase.
    /// </summary>
    internal static unsafe std.GlobalRegistry* AssignMk(std.GlobalRegistry* target, std.GlobalRegistry* source) {
        AssignGlobalRegistryBase((std.GlobalRegistryBase*)target, (std.GlobalRegistryBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to JoinSymbols, as AssignMo does. CopyAssignMn and CopyAssignMo use CombineSymbols.
    /// </summary>
    internal static unsafe std.SymbolValue* AssignMn(std.SymbolValue* target, std.SymbolValue* source) {
        JoinSymbols((Units.Symbol*)target, (Units.Symbol*)source);
        return target;
    }
    internal static unsafe std.SymbolValueAlt* AssignMo(std.SymbolValueAlt* target, std.SymbolValueAlt* source) {
        JoinSymbols((Units.Symbol*)target, (Units.Symbol*)source);
        return target;
    }
    /// <summary>
    /// Casts to ExpressionTreeBase and calls AssignExpressionTreeBase; the copy counterpart is
    /// CopyAssignMp.
    /// </summary>
    internal static unsafe std.ExpressionTree* AssignMp(std.ExpressionTree* target, std.ExpressionTree* source) {
        AssignExpressionTreeBase((std.ExpressionTreeBase*)target, (std.ExpressionTreeBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to DivideQuantities, as AssignMt does. The CopyAssign pair calls AddQuantities.
    /// </summary>
    internal static unsafe std.QuantityEntry* AssignMs(std.QuantityEntry* target, std.QuantityEntry* source) {
        DivideQuantities((Units.Quantity*)target, (Units.Quantity*)source);
        return target;
    }
    internal static unsafe std.QuantityEntryAlt* AssignMt(std.QuantityEntryAlt* target, std.QuantityEntryAlt* source) {
        DivideQuantities((Units.Quantity*)target, (Units.Quantity*)source);
        return target;
    }
    /// <summary>
    /// Casts to HeaderBlockBase and calls AssignHeaderBlockBase.
    /// </summary>
    internal static unsafe std.HeaderBlock* AssignMw(std.HeaderBlock* target, std.HeaderBlock* source) {
        AssignHeaderBlockBase((std.HeaderBlockBase*)target, (std.HeaderBlockBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to ListHead and calls AssignListHead; AssignNa does the same for ListHeadB.
    /// </summary>
    internal static unsafe std.ListHeadA* AssignMz(std.ListHeadA* target, std.ListHeadA* source) {
        AssignListHead((std.ListHead*)target, (std.ListHead*)source);
        return target;
    }
    internal static unsafe std.ListHeadB* AssignNa(std.ListHeadB* target, std.ListHeadB* source) {
        AssignListHead((std.ListHead*)target, (std.ListHead*)source);
        return target;
    }
    /// <summary>
    /// Reinterprets both operands as Units.UnitsEngine and calls MultiplyEngines, as AssignNo does.
    /// CopyAssignNn and CopyAssignNo call DivideEngines.
    /// </summary>
    internal static unsafe std.OpaqueInt64B* AssignNn(std.OpaqueInt64B* target, std.OpaqueInt64B* source) {
        MultiplyEngines((Units.UnitsEngine*)target, (Units.UnitsEngine*)source);
        return target;
    }
    internal static unsafe std.BlockRho8* AssignNo(std.BlockRho8* target, std.BlockRho8* source) {
        MultiplyEngines((Units.UnitsEngine*)target, (Units.UnitsEngine*)source);
        return target;
    }
    /// <summary>
    /// Casts to TokenStreamBase and calls AssignTokenStreamBase; CopyAssignNr uses
    /// CopyTokenStreamBase.
    /// </summary>
    internal static unsafe std.TokenStream* AssignNr(std.TokenStream* target, std.TokenStream* source) {
        AssignTokenStreamBase((std.TokenStreamBase*)target, (std.TokenStreamBase*)source);
        return target;
    }
    /// <summary>
    /// Marked with SpecialName metadata. It casts both operands to MarkerSet, calls
    /// CopyMarkerSet(target, source) and returns target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.SymbolIndex* CopyAssignOb(std.SymbolIndex* target, std.SymbolIndex* source) {
        CopyMarkerSet((std.MarkerSet*)target, (std.MarkerSet*)source);
        return target;
    }
    /// <summary>
    /// Casts to BoolHandle and calls CopyBoolHandle; CopyAssignKc does the same for UnitSetAlt.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.UnitSet* CopyAssignKb(std.UnitSet* target, std.UnitSet* source) {
        CopyBoolHandle((std.BoolHandle*)target, (std.BoolHandle*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.UnitSetAlt* CopyAssignKc(std.UnitSetAlt* target, std.UnitSetAlt* source) {
        CopyBoolHandle((std.BoolHandle*)target, (std.BoolHandle*)source);
        return target;
    }
    /// <summary>
    /// Casts to BitsetBase and calls CopyBitsetBase, returning target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.RecordCursor* CopyAssignNz(std.RecordCursor* target, std.RecordCursor* source) {
        CopyBitsetBase((std.BitsetBase*)target, (std.BitsetBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to StackBase and calls CopyStackBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.DefinitionNode* CopyAssignNv(std.DefinitionNode* target, std.DefinitionNode* source) {
        CopyStackBase((std.StackBase*)target, (std.StackBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to QueueBase and calls CopyQueueBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.LexerState* CopyAssignNp(std.LexerState* target, std.LexerState* source) {
        CopyQueueBase((std.QueueBase*)target, (std.QueueBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to StringBase and calls CopyStringBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.StringHandle* CopyAssignNf(std.StringHandle* target, std.StringHandle* source) {
        CopyStringBase((std.StringBase*)target, (std.StringBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to DequeBase and calls CopyDequeBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ScanBuffer* CopyAssignNd(std.ScanBuffer* target, std.ScanBuffer* source) {
        CopyDequeBase((std.DequeBase*)target, (std.DequeBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to VectorBase and calls CopyVectorBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ReaderContext* CopyAssignNb(std.ReaderContext* target, std.ReaderContext* source) {
        CopyVectorBase((std.VectorBase*)target, (std.VectorBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to TreeBase2 and calls CopyTreeBase2.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.WriterContext* CopyAssignMu(std.WriterContext* target, std.WriterContext* source) {
        CopyTreeBase2((std.TreeBase2*)target, (std.TreeBase2*)source);
        return target;
    }
    /// <summary>
    /// Casts to OffsetMap and calls CopyOffsetMap.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.FactorList* CopyAssignLc(std.FactorList* target, std.FactorList* source) {
        CopyOffsetMap((std.OffsetMap*)target, (std.OffsetMap*)source);
        return target;
    }
    /// <summary>
    /// Casts to ByteSpan and calls CopyByteSpan.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.DimensionMap* CopyAssignKz(std.DimensionMap* target, std.DimensionMap* source) {
        CopyByteSpan((std.ByteSpan*)target, (std.ByteSpan*)source);
        return target;
    }
    /// <summary>
    /// Casts to ChannelBuffer and calls CopyChannelBuffer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ExponentSet* CopyAssignKw(std.ExponentSet* target, std.ExponentSet* source) {
        CopyChannelBuffer((std.ChannelBuffer*)target, (std.ChannelBuffer*)source);
        return target;
    }
    /// <summary>
    /// Casts to StringInterner and calls CopyStringInterner.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.UnitCache* CopyAssignKt(std.UnitCache* target, std.UnitCache* source) {
        CopyStringInterner((std.StringInterner*)target, (std.StringInterner*)source);
        return target;
    }
    /// <summary>
    /// Casts to ErrorLog and calls CopyErrorLog.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ScaleTable* CopyAssignKq(std.ScaleTable* target, std.ScaleTable* source) {
        CopyErrorLog((std.ErrorLog*)target, (std.ErrorLog*)source);
        return target;
    }
    /// <summary>
    /// Casts to ArgumentPack and calls CopyArgumentPack.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.SuffixTable* CopyAssignKk(std.SuffixTable* target, std.SuffixTable* source) {
        CopyArgumentPack((std.ArgumentPack*)target, (std.ArgumentPack*)source);
        return target;
    }
    /// <summary>
    /// Copies exactly 8 bytes from source to target as one long and calls no helper. Any bytes of
    /// SmallHandle past the first 8 are left as they were in target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ForgeUnitsCLR.Core.SmallHandle* CopyAssignJuBlock(ForgeUnitsCLR.Core.SmallHandle* target, ForgeUnitsCLR.Core.SmallHandle* source) {
        *(long*)target = *(long*)source;
        return target;
    }
    /// <summary>
    /// Stores the engine pointer held at _This_arg into the first 8 bytes of target and returns
    /// target. The tag argument is not read by this body.
    /// </summary>
    internal static unsafe std.ExactEngineHandle* ConstructOtFromEngine(std.ExactEngineHandle* target, std._Exact_args_t tag, Units.UnitsEngine** _This_arg) {
        *(long*)target = *(long*)_This_arg;
        return target;
    }
    /// <summary>
    /// Identity for Units.PrefixOrSuffix pointers.
    /// </summary>
    internal static unsafe Units.PrefixOrSuffix* PassThroughPrefixOrSuffix(Units.PrefixOrSuffix* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls DividePrefixes with _Obj first and source second and returns nothing.
    /// </summary>
    internal static unsafe void CopyPrefixOrSuffix(Units.PrefixOrSuffix* _Obj, Units.PrefixOrSuffix* source) {
        DividePrefixes(_Obj, source);
    }
    /// <summary>
    /// Forwarding step for Units.PrefixOrSuffix, returning _Val as given.
    /// </summary>
    internal static unsafe Units.PrefixOrSuffix* ForwardPrefixOrSuffix(Units.PrefixOrSuffix* _Val) {
        return _Val;
    }
    /// <summary>
    /// Identity for std.RecordLinkC. The RecordLinkB, RecordLinkA, RecordLinkD and RecordLinkE
    /// helpers below return their argument in the same way.
    /// </summary>
    internal static unsafe std.RecordLinkC* PassThroughRc(std.RecordLinkC* _Val) {
        return _Val;
    }
    internal static unsafe std.RecordLinkB* PassThroughRb(std.RecordLinkB* _Val) {
        return _Val;
    }
    internal static unsafe std.RecordLinkA* PassThroughRa(std.RecordLinkA* _Val) {
        return _Val;
    }
    internal static unsafe std.RecordLinkD* PassThroughRd(std.RecordLinkD* _Val) {
        return _Val;
    }
    internal static unsafe std.RecordLinkE* PassThroughRe(std.RecordLinkE* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns _Arg exactly like ForwardOb. The Arg2 helpers from here on each mirror the plain
    /// Forward or PassThrough helper for their type.
    /// </summary>
    internal static unsafe std.SymbolIndex* ForwardObArg2(std.SymbolIndex* _Arg) {
        return _Arg;
    }
    internal static unsafe std.RecordCursor* ForwardNzArg2(std.RecordCursor* _Arg) {
        return _Arg;
    }
    internal static unsafe std.DefinitionNode* ForwardNvArg2(std.DefinitionNode* _Arg) {
        return _Arg;
    }
    internal static unsafe std.TokenStream* ForwardNrArg2(std.TokenStream* _Arg) {
        return _Arg;
    }
    internal static unsafe std.LexerState* ForwardNpArg2(std.LexerState* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwarding step for std.LiteralPool; unlike DestroyNj, it leaves the pool alone.
    /// </summary>
    internal static unsafe std.LiteralPool* ForwardNjArg2(std.LiteralPool* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ItemNode* ForwardNiArg2(std.ItemNode* _Arg) {
        return _Arg;
    }
    internal static unsafe std.StringHandle* ForwardNfArg2(std.StringHandle* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ScanBuffer* ForwardNdArg2(std.ScanBuffer* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ReaderContext* ForwardNbArg2(std.ReaderContext* _Arg) {
        return _Arg;
    }
    internal static unsafe std.HeaderBlock* ForwardMwArg2(std.HeaderBlock* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwarding step for std.WriterContext, the same as ForwardMu.
    /// </summary>
    internal static unsafe std.WriterContext* ForwardMuArg2(std.WriterContext* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ExpressionTree* ForwardMpArg2(std.ExpressionTree* _Arg) {
        return _Arg;
    }
    internal static unsafe std.GlobalRegistry* ForwardMkArg2(std.GlobalRegistry* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ObjectGraph* ForwardMfArg2(std.ObjectGraph* _Arg) {
        return _Arg;
    }
    internal static unsafe std.QuantityValue* ForwardMaArg2(std.QuantityValue* _Arg) {
        return _Arg;
    }
    internal static unsafe std.MeasureSpan* ForwardLuArg2(std.MeasureSpan* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ListNodeU* ForwardLpArg2(std.ListNodeU* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwarding step for std.RangeNode, the same as ForwardLn.
    /// </summary>
    internal static unsafe std.RangeNode* ForwardLnArg2(std.RangeNode* _Arg) {
        return _Arg;
    }
    internal static unsafe std.RangeLink* ForwardLlArg2(std.RangeLink* _Arg) {
        return _Arg;
    }
    internal static unsafe std.RangeEntry* ForwardLjArg2(std.RangeEntry* _Arg) {
        return _Arg;
    }
    internal static unsafe std.RangeSlot* ForwardLhArg2(std.RangeSlot* _Arg) {
        return _Arg;
    }
    internal static unsafe std.RangeCell* ForwardLfArg2(std.RangeCell* _Arg) {
        return _Arg;
    }
    internal static unsafe std.FactorList* ForwardLcArg2(std.FactorList* _Arg) {
        return _Arg;
    }
    internal static unsafe std.DimensionMap* ForwardKzArg2(std.DimensionMap* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ExponentSet* ForwardKwArg2(std.ExponentSet* _Arg) {
        return _Arg;
    }
    internal static unsafe std.UnitCache* ForwardKtArg2(std.UnitCache* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ScaleTable* ForwardKqArg2(std.ScaleTable* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ConvertibleEntry* ForwardKpArg2(std.ConvertibleEntry* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ConvertibleHandle* ForwardKnArg2(std.ConvertibleHandle* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwarding step for UnitlessParser; no value is read, unlike GetUnitlessParserValue.
    /// </summary>
    internal static unsafe ForgeUnitsCLR.UnitlessParser* ForwardUnitlessParserArg2(ForgeUnitsCLR.UnitlessParser* _Arg) {
        return _Arg;
    }
    internal static unsafe std.SuffixTable* ForwardKkArg2(std.SuffixTable* _Arg) {
        return _Arg;
    }
    internal static unsafe ForgeUnitsCLR.Parser* ForwardParserArg2(ForgeUnitsCLR.Parser* _Arg) {
        return _Arg;
    }
    internal static unsafe std.AliasEntry* ForwardKhArg2(std.AliasEntry* _Arg) {
        return _Arg;
    }
    internal static unsafe std.ConversionRule* ForwardKdArg2(std.ConversionRule* _Arg) {
        return _Arg;
    }
    internal static unsafe std.PrefixTable* ForwardJvArg2(std.PrefixTable* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwarding step for SmallHandle, returning the address, not the 8 bytes that
    /// CopyAssignJuBlock copies.
    /// </summary>
    internal static unsafe ForgeUnitsCLR.Core.SmallHandle* ForwardJuArg2(ForgeUnitsCLR.Core.SmallHandle* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Casts to TokenStreamBase and calls CopyTokenStreamBase, returning target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.TokenStream* CopyAssignNr(std.TokenStream* target, std.TokenStream* source) {
        CopyTokenStreamBase((std.TokenStreamBase*)target, (std.TokenStreamBase*)source);
        return target;
    }
    /// <summary>
    /// Reinterprets both operands as UnitsEngine and calls DivideEngines; CopyAssignNo does the
    /// same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.OpaqueInt64B* CopyAssignNn(std.OpaqueInt64B* target, std.OpaqueInt64B* source) {
        DivideEngines((Units.UnitsEngine*)target, (Units.UnitsEngine*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.BlockRho8* CopyAssignNo(std.BlockRho8* target, std.BlockRho8* source) {
        DivideEngines((Units.UnitsEngine*)target, (Units.UnitsEngine*)source);
        return target;
    }
    /// <summary>
    /// Casts to ExpressionTreeBase and calls CopyExpressionTreeBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ExpressionTree* CopyAssignMp(std.ExpressionTree* target, std.ExpressionTree* source) {
        CopyExpressionTreeBase((std.ExpressionTreeBase*)target, (std.ExpressionTreeBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to AddQuantities, as CopyAssignMt does; AssignMs uses DivideQuantities instead.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.QuantityEntry* CopyAssignMs(std.QuantityEntry* target, std.QuantityEntry* source) {
        AddQuantities((Units.Quantity*)target, (Units.Quantity*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.QuantityEntryAlt* CopyAssignMt(std.QuantityEntryAlt* target, std.QuantityEntryAlt* source) {
        AddQuantities((Units.Quantity*)target, (Units.Quantity*)source);
        return target;
    }
    /// <summary>
    /// Casts to GlobalRegistryBase and calls CopyGlobalRegistryBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.GlobalRegistry* CopyAssignMk(std.GlobalRegistry* target, std.GlobalRegistry* source) {
        CopyGlobalRegistryBase((std.GlobalRegistryBase*)target, (std.GlobalRegistryBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to CombineSymbols, as CopyAssignMo does.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.SymbolValue* CopyAssignMn(std.SymbolValue* target, std.SymbolValue* source) {
        CombineSymbols((Units.Symbol*)target, (Units.Symbol*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.SymbolValueAlt* CopyAssignMo(std.SymbolValueAlt* target, std.SymbolValueAlt* source) {
        CombineSymbols((Units.Symbol*)target, (Units.Symbol*)source);
        return target;
    }
    /// <summary>
    /// Casts to ObjectGraphBase and calls CopyObjectGraphBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ObjectGraph* CopyAssignMf(std.ObjectGraph* target, std.ObjectGraph* source) {
        CopyObjectGraphBase((std.ObjectGraphBase*)target, (std.ObjectGraphBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to MultiplyUnits, as CopyAssignMj does.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.UnitValue* CopyAssignMi(std.UnitValue* target, std.UnitValue* source) {
        MultiplyUnits((Units.Unit*)target, (Units.Unit*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.UnitValueAlt* CopyAssignMj(std.UnitValueAlt* target, std.UnitValueAlt* source) {
        MultiplyUnits((Units.Unit*)target, (Units.Unit*)source);
        return target;
    }
    /// <summary>
    /// Casts to QuantityValueBase and calls CopyQuantityValueBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.QuantityValue* CopyAssignMa(std.QuantityValue* target, std.QuantityValue* source) {
        CopyQuantityValueBase((std.QuantityValueBase*)target, (std.QuantityValueBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to MultiplyFactors, as CopyAssignMe does.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.FactorValue* CopyAssignMd(std.FactorValue* target, std.FactorValue* source) {
        MultiplyFactors((Units.Factor*)target, (Units.Factor*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.FactorValueAlt* CopyAssignMe(std.FactorValueAlt* target, std.FactorValueAlt* source) {
        MultiplyFactors((Units.Factor*)target, (Units.Factor*)source);
        return target;
    }
    /// <summary>
    /// Casts to MeasureSpanBase and calls CopyMeasureSpanBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.MeasureSpan* CopyAssignLu(std.MeasureSpan* target, std.MeasureSpan* source) {
        CopyMeasureSpanBase((std.MeasureSpanBase*)target, (std.MeasureSpanBase*)source);
        return target;
    }
    /// <summary>
    /// Routes to DivideDimensions, as CopyAssignLz does; the Assign pair uses MultiplyDimensions.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.DimensionValue* CopyAssignLy(std.DimensionValue* target, std.DimensionValue* source) {
        DivideDimensions((Units.Dimension*)target, (Units.Dimension*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.DimensionValueAlt* CopyAssignLz(std.DimensionValueAlt* target, std.DimensionValueAlt* source) {
        DivideDimensions((Units.Dimension*)target, (Units.Dimension*)source);
        return target;
    }
    /// <summary>
    /// Casts to ListNodeV and calls CopyListNodeV.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ListNodeU* CopyAssignLp(std.ListNodeU* target, std.ListNodeU* source) {
        CopyListNodeV((std.ListNodeV*)target, (std.ListNodeV*)source);
        return target;
    }
    /// <summary>
    /// Casts to AllocatorBase and calls CopyAllocator; CopyAssignLt does the same for its own
    /// pointer type.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.DimensionAllocator* CopyAssignLs(std.DimensionAllocator* target, std.DimensionAllocator* source) {
        CopyAllocator((std.AllocatorBase*)target, (std.AllocatorBase*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.DimensionAllocatorAlt* CopyAssignLt(std.DimensionAllocatorAlt* target, std.DimensionAllocatorAlt* source) {
        CopyAllocator((std.AllocatorBase*)target, (std.AllocatorBase*)source);
        return target;
    }
    /// <summary>
    /// Casts to OpcodeSequence and calls CopyOpcodeSequence, returning target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.PrefixTable* CopyAssignJv(std.PrefixTable* target, std.PrefixTable* source) {
        CopyOpcodeSequence((std.OpcodeSequence*)target, (std.OpcodeSequence*)source);
        return target;
    }
}
