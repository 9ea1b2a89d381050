// Stand-in for ABP's LocalizableString (Volo.Abp.Localization): a resource type and a key.
namespace Volo.Abp.Localization;

public record LocalizableString(Type ResourceType, string Name)
{
    public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
}
