namespace TinyIoC
{
    /// <summary>
    /// Defines resolution actions - i.e. when TryResolve/Resolve fails to resolve a type what should it do?
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve the unregistered type, fail if container cannot resolve the type
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Fail if resolve is called for an unregistered type
        /// </summary>
        Fail,

        /// <summary>
        /// Third action for unregistered types, beside AttemptResolve and Fail.
        /// </summary>
        GenericsOnly
    }

    /// <summary>
    /// Chooses what happens when a second implementation is registered for the same type.
    /// </summary>
    public enum DuplicateImplementationActions
    {
        /// <summary>
        /// Alternative to RegisterMultiple and Fail.
        /// </summary>
        RegisterSingle,

        /// <summary>
        /// Allow duplicate registrations
        /// </summary>
        RegisterMultiple,

        /// <summary>
        /// Fail when registering a duplicate implementation
        /// </summary>
        Fail
    }

    /// <summary>
    /// Chooses the fallback when a named resolution finds no matching registration.
    /// </summary>
    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// Attempt to resolve type, using default registration if no named registration found
        /// </summary>
        AttemptUnnamedResolution,

        /// <summary>
        /// Fail resolution if type/name key is not found
        /// </summary>
        Fail
    }
}
