// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap (not served here): the form attributes
// that view models carry.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public enum AbpFormControlSize
{
    Default,
    Small,
    Medium,
    Large
}

/// <summary>Names the page property that holds the select's options.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class SelectItemsAttribute(string itemsListPropertyName) : Attribute
{
    public string ItemsListPropertyName { get; } = itemsListPropertyName;
}

[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyInputAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.Property)]
public class FormControlSizeAttribute(AbpFormControlSize size) : Attribute
{
    public AbpFormControlSize Size { get; } = size;
}
