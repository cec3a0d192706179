// Stand-in for EasyAbp.Abp.TagHelperPlus (not served here): the selector attribute; the
// abp-dynamic-form tag helper renders it as a drop-down that the client script fills.
using Volo.Abp.Modularity;

namespace EasyAbp.Abp.TagHelperPlus
{
    public class AbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace EasyAbp.Abp.TagHelperPlus.EasySelector
{
    /// <summary>
    /// Six constructor arguments are dropped here, unlike the library's attribute, which keeps each
    /// as a readable property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EasySelectorAttribute(
        string getListedDataSourceUrl,
        string getOneDataSourceUrl,
        string dataSourceItemValueMember,
        string dataSourceItemTextMember,
        string selectedItemValueMember,
        string itemsFieldName,
        string moduleName,
        string filterParameterName,
        int maxResultCount,
        bool sorting,
        bool runScriptOnWindowLoad,
        int minimumInputLength) : Attribute
    {
        public string GetListedDataSourceUrl { get; } = getListedDataSourceUrl;

        public string GetOneDataSourceUrl { get; } = getOneDataSourceUrl;

        public string DataSourceItemValueMember { get; } = dataSourceItemValueMember;

        public string DataSourceItemTextMember { get; } = dataSourceItemTextMember;

        public string ItemsFieldName { get; } = itemsFieldName;

        public int MaxResultCount { get; } = maxResultCount;
    }
}
