namespace ObvaRen.Data.Authorization.Genesis;

/// <summary>
/// Builds entity schemas on top of a <see cref="ProtectedMetadataRegistry"/>.
/// </summary>
public sealed class EntitySchemaBuilder
{
    /// <summary>
    /// Creates a schema builder on <paramref name="registry"/>.
    /// </summary>
    public EntitySchemaBuilder(ProtectedMetadataRegistry registry) => Registry = registry;

    /// <summary>
    /// The registry this builder is built on.
    /// </summary>
    public ProtectedMetadataRegistry Registry { get; }
}
