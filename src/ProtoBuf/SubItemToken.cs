namespace ProtoBuf {
    /// <summary>
    /// Simple value-type wrapper to prevent accidental direct usage of the "int" returned
    /// from BeginSubItem (which is an index into a stack that isn't directly exposed).
    /// </summary>
    public struct SubItemToken {
        /// <summary>
        /// Index into the writer's hidden sub-item stack, kept opaque to callers.
        /// </summary>
        internal readonly int value;
        internal SubItemToken(int value) { this.value = value; }
    }
}
