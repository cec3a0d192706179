// Stand-in for the abp-dynamic-form tag helper of Volo.Abp.AspNetCore.Mvc.UI.Bootstrap (not served
// here): renders a model's properties as a posting form with localized labels, selects, text
// areas, read-only inputs, required marks and the antiforgery token; the tag's content follows
// the fields.
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.Localization;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

[HtmlTargetElement("abp-dynamic-form")]
public class AbpDynamicFormTagHelper(
    IHtmlGenerator generator,
    IStringLocalizerFactory localizerFactory,
    AbpMvcDataAnnotationsLocalizationOptions localizationOptions) : TagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; }

    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "form";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("method", "post");
        // Every property gets a visible field, even one marked [HiddenInput], which ABP renders as
        // a hidden input instead.
        foreach (var property in Model.ModelExplorer.Properties)
        {
            output.PreContent.AppendHtml(RenderField(property, $"{Model.Name}.{property.Metadata.PropertyName}"));
        }
        output.PostContent.AppendHtml(generator.GenerateAntiforgery(ViewContext));
    }

    private TagBuilder RenderField(ModelExplorer property, string name)
    {
        var metadata = property.Metadata;
        var attributes = ((DefaultModelMetadata)metadata).Attributes.PropertyAttributes;
        var type = Nullable.GetUnderlyingType(metadata.ModelType) ?? metadata.ModelType;
        // A form without a model shows a value type's default, so that it posts back as it was.
        var model = property.Model ?? (metadata.ModelType.IsValueType ? Activator.CreateInstance(metadata.ModelType) : null);
        var value = Convert.ToString(model, CultureInfo.InvariantCulture);
        var selectItems = attributes.OfType<SelectItemsAttribute>().FirstOrDefault();
        var selector = attributes.OfType<EasySelectorAttribute>().FirstOrDefault();

        TagBuilder control;
        if (selectItems != null || selector != null || type.IsEnum)
        {
            control = new TagBuilder("select");
            control.AddCssClass("form-select");
            var items = selectItems != null
                ? ViewContext.ViewData.Model.GetType().GetProperty(selectItems.ItemsListPropertyName)!
                    .GetValue(ViewContext.ViewData.Model) as IEnumerable<SelectListItem>
                : type.IsEnum ? Enum.GetNames(type).Select(member => new SelectListItem(EnumText(metadata, type, member), member)) : null;
            if (metadata.IsNullableValueType)
            {
                control.InnerHtml.AppendHtml(new TagBuilder("option"));
            }
            foreach (var item in items ?? [])
            {
                var option = new TagBuilder("option");
                option.MergeAttribute("value", item.Value);
                if (string.Equals(item.Value, value, StringComparison.OrdinalIgnoreCase))
                {
                    option.MergeAttribute("selected", "selected");
                }
                option.InnerHtml.Append(item.Text);
                control.InnerHtml.AppendHtml(option);
            }
            if (selector != null)
            {
                control.MergeAttribute("data-list-url", selector.GetListedDataSourceUrl);
                control.MergeAttribute("data-one-url", selector.GetOneDataSourceUrl);
                control.MergeAttribute("data-items-field", selector.ItemsFieldName);
                control.MergeAttribute("data-value-member", selector.DataSourceItemValueMember);
                control.MergeAttribute("data-text-member", selector.DataSourceItemTextMember);
                control.MergeAttribute("data-max-result-count", selector.MaxResultCount.ToString(CultureInfo.InvariantCulture));
                control.MergeAttribute("data-selected", value);
            }
        }
        else if (metadata.DataTypeName == nameof(DataType.MultilineText))
        {
            control = new TagBuilder("textarea");
            control.AddCssClass("form-control");
            control.InnerHtml.Append(value ?? "");
        }
        else
        {
            // Every remaining type, bool included, ends up as a text or number input, unlike ABP,
            // which renders a bool property as a check box.
            control = new TagBuilder("input") { TagRenderMode = TagRenderMode.SelfClosing };
            control.AddCssClass("form-control");
            control.MergeAttribute("value", value);
            if (Type.GetTypeCode(type) is TypeCode.Int32 or TypeCode.Double)
            {
                control.MergeAttribute("type", "number");
                control.MergeAttribute("step", "any");
            }
        }
        if (attributes.OfType<FormControlSizeAttribute>().FirstOrDefault()?.Size == AbpFormControlSize.Small)
        {
            control.AddCssClass("form-control-sm");
        }
        if (attributes.OfType<ReadOnlyInputAttribute>().Any())
        {
            control.MergeAttribute("readonly", "readonly");
        }
        control.MergeAttribute("name", name);
        control.GenerateId(name, "_");

        var label = new TagBuilder("label");
        label.MergeAttribute("for", control.Attributes["id"]);
        label.InnerHtml.Append(metadata.GetDisplayName());
        if (attributes.OfType<RequiredAttribute>().Any())
        {
            label.InnerHtml.Append(" *");
        }
        var field = new TagBuilder("div");
        field.AddCssClass("mb-3");
        field.InnerHtml.AppendHtml(label).AppendHtml(control);
        return field;
    }

    private string EnumText(ModelMetadata metadata, Type enumType, string member)
    {
        var resource = localizationOptions.AssemblyResources.GetValueOrDefault(metadata.ContainerType!.Assembly);
        return localizerFactory.Create(resource ?? enumType)[$"Enum:{enumType.Name}.{member}"];
    }
}
