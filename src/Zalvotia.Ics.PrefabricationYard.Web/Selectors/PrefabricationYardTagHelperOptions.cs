/*
 * Declares attributes that set up EasySelector dropdowns against the module's production-type and
 * pedestal HTTP endpoints. Each one gives the base attribute a list URL, a single-item URL with an
 * {id} placeholder, id as the value member, an items field, a filter parameter and sorting turned
 * on. The caller supplies the module name, the page size and the window-load flag. The pedestal
 * selectors build their list URLs in static helpers, because arguments to a base constructor
 * cannot use instance members.
 */
using System;
using Zalvotia.Ics.PrefabricationYard.Enums;
using EasyAbp.Abp.TagHelperPlus.EasySelector;

namespace Zalvotia.Ics.PrefabricationYard.Web.Selectors
{
    public class PrefabricationYardProductionTypeSelectorAttribute : EasySelectorAttribute
    {
        /// <summary>
        /// maxResultCount defaults to 10 items per request. Each item shows its name and stores its
        /// id.
        /// </summary>
        public PrefabricationYardProductionTypeSelectorAttribute(
            string moduleName = null,
            int maxResultCount = 10,
            bool runScriptOnWindowLoad = false,
            PrefabricationYardPedestalRequestType requestType = PrefabricationYardPedestalRequestType.None)
            : base(
                getListedDataSourceUrl: "/api/ics/prefabrication-yard/productions/production-type",
                getOneDataSourceUrl: "/api/ics/prefabrication-yard/productions/production-type/{id}",
                dataSourceItemValueMember: "id",
                dataSourceItemTextMember: "name",
                selectedItemValueMember: "id",
                itemsFieldName: "items",
                moduleName: moduleName,
                filterParameterName: "filter",
                maxResultCount: maxResultCount,
                sorting: true,
                runScriptOnWindowLoad: runScriptOnWindowLoad,
                minimumInputLength: 250 // Then there is no "Type to filter"
                )
        {
        }
    }

    /// <summary>
    /// Lists pedestals with each item's currentName as the text, and can narrow the list by a
    /// request type.
    /// </summary>
    public class PrefabricationYardPedestalSelectorAttribute : EasySelectorAttribute
    {
        public PrefabricationYardPedestalSelectorAttribute(
            string moduleName = null,
            int maxResultCount = 10,
            bool runScriptOnWindowLoad = false,
            PrefabricationYardPedestalRequestType requestType = PrefabricationYardPedestalRequestType.None)
            : base(
                  getListedDataSourceUrl: BuildGetListedDataSourceUrl(requestType),
                getOneDataSourceUrl: "/api/ics/prefabrication-yard/pedestals/pedestal/{id}",
                dataSourceItemValueMember: "id",
                dataSourceItemTextMember: "currentName",
                selectedItemValueMember: "id",
                itemsFieldName: "items",
                moduleName: moduleName,
                filterParameterName: "filter",
                maxResultCount: maxResultCount,
                sorting: true,
                runScriptOnWindowLoad: runScriptOnWindowLoad,
                minimumInputLength: 250 // Then there is no "Type to filter"
                )
        {
        }

        /// <summary>
        /// None gives the bare path. Any other value adds its integer form as a query parameter.
        /// For example, a member whose value is 2 gives path?requestType=2.
        /// </summary>
        private static string BuildGetListedDataSourceUrl(
            PrefabricationYardPedestalRequestType requestType)
        {
            var path = "/api/ics/prefabrication-yard/pedestals/pedestal";

            return requestType switch
            {
                PrefabricationYardPedestalRequestType.None => path,
                _ => $"{path}?requestType={(int)requestType}",
            };
        }
    }

    /// <summary>
    /// Used to load Pedestal
    /// </summary>
    public class PrefabricationYardPedestalProductionSelectorAttribute : EasySelectorAttribute
    {
        /// <summary>
        /// Unlike the other selectors, this one lists pedestals for a production type and shows
        /// each pedestal's name instead of currentName. The request type parameter is left out.
        /// </summary>
        public PrefabricationYardPedestalProductionSelectorAttribute(
            string productionTypeCode = null,
            string moduleName = null,
            int maxResultCount = 10,
            bool runScriptOnWindowLoad = false)
            : base(
                  getListedDataSourceUrl: BuildGetListedDataSourceUrl(productionTypeCode),
                getOneDataSourceUrl: "/api/ics/prefabrication-yard/pedestals/pedestal/{id}",
                dataSourceItemValueMember: "id",
                dataSourceItemTextMember: "name",
                selectedItemValueMember: "id",
                itemsFieldName: "items",
                moduleName: moduleName,
                filterParameterName: "filter",
                maxResultCount: maxResultCount,
                sorting: true,
                runScriptOnWindowLoad: runScriptOnWindowLoad,
                minimumInputLength: 250 // Then there is no "Type to filter"
                )
        {
        }

        /// <summary>
        /// A null code interpolates as an empty string, so the query ends in productionTypeCode=
        /// with no value.
        /// </summary>
        private static string BuildGetListedDataSourceUrl(string productionTypeCode)
        {
            return $"/api/ics/prefabrication-yard/pedestals/pedestal/production-list?productionTypeCode={productionTypeCode}";
        }
    }

}
