/*
 * Builds the "PrefabricationYard" group in the application's main menu. The group gets one entry
 * per screen the current user has permission for. ConfigureMenuAsync ignores every menu except the
 * main one and hands that one to ConfigureMainMenuAsync. That method checks each permission in
 * turn and attaches the group only if at least one entry was added.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.PrefabricationYard.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.PrefabricationYard.Web.Menus;

public class PrefabricationYardMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Contributors are invoked for every menu being built, so anything other than the main
        // menu is left untouched.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        // Display texts come from the module's resource, keyed as "Menu:<name>".
        var l = context.GetLocalizer<PrefabricationYardResource>();

        // The group has no URL; it only holds the child entries and is not added to the menu yet.
        var group = new ApplicationMenuItem(PrefabricationYardMenus.Prefix, l[$"Menu:{PrefabricationYardMenus.Prefix}"]);

        // The permission names are written as literals here; they are not taken from
        // PrefabricationYardMenus, even where the text is identical. One permission gates two
        // entries, the yard list and the map, so both appear or neither does.
        if (await context.IsGrantedAsync("PrefabricationYard.PrefabricationYardInfo"))
        {
            group.AddItem(new ApplicationMenuItem(PrefabricationYardMenus.PrefabricationYardInfo, l["Menu:PrefabricationYardInfo"], "/PrefabricationYard/Infos/PrefabricationYardInfo"));
            group.AddItem(new ApplicationMenuItem(PrefabricationYardMenus.PrefabricationYardMap, l["Menu:PrefabricationYardMap"], "/PrefabricationYard/Infos/Map"));
        }

        if (await context.IsGrantedAsync("PrefabricationYard.PrefabricationYardPedestalGroup"))
        {
            group.AddItem(new ApplicationMenuItem(PrefabricationYardMenus.PrefabricationYardPedestalGroup, l["Menu:PrefabricationYardPedestalGroup"], "/PrefabricationYard/Pedestals/PrefabricationYardPedestalGroup"));
        }
        if (await context.IsGrantedAsync("PrefabricationYard.PrefabricationYardPedestal"))
        {
            group.AddItem(new ApplicationMenuItem(PrefabricationYardMenus.PrefabricationYardPedestal, l["Menu:PrefabricationYardPedestal"], "/PrefabricationYard/Pedestals/PrefabricationYardPedestal"));
        }


        // The storage entry is added before the pedestal-area entry, although the area page lives
        // under the Pedestals folder.
        if (await context.IsGrantedAsync("PrefabricationYard.PrefabricationYardStorage"))
        {
            group.AddItem(new ApplicationMenuItem(PrefabricationYardMenus.PrefabricationYardStorage, l["Menu:PrefabricationYardStorage"], "/PrefabricationYard/Storages/PrefabricationYardStorage"));
        }

        if (await context.IsGrantedAsync("PrefabricationYard.PrefabricationYardPedestalArea"))
        {
            group.AddItem(new ApplicationMenuItem(PrefabricationYardMenus.PrefabricationYardPedestalArea, l["Menu:PrefabricationYardPedestalArea"], "/PrefabricationYard/Pedestals/PrefabricationYardPedestalArea"));
        }

        if (await context.IsGrantedAsync("PrefabricationYard.PrefabricationYardProductionType"))
        {
            // Only this entry passes its URL as a named argument; it lands in the same URL
            // parameter as the other entries' third argument.
            group.AddItem(new ApplicationMenuItem(PrefabricationYardMenus.PrefabricationYardProductionType, l["Menu:PrefabricationYardProductionType"], url: "/PrefabricationYard/Productions/PrefabricationYardProductionType"));
        }

        // A user with none of the six permissions gets no empty group heading.
        if (group.Items.Count > 0)
        {
            // Only now does the group join the main menu, after all its children have been
            // decided.
            context.Menu.AddItem(group);
        }
    }
}
