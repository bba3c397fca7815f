using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// What the social prefabs hold: the map's Facebook button, the close buttons of the settings, connected and not connected dialogs, the settings' help button and the help dialog's links, the inbox and ask-for-lives dialogs' named buttons,
    /// list and rows, the invite dialog's invite and close buttons, and the account choice dialogs (each account's labels and toggle,
    /// the two toggles in one group, the device account chosen at first).
    /// </summary>
    public static partial class Scenes
    {
        static void FillSocialPrefabs()
        {
            AddButtons("WorldMapRootView", "FacebookButton");
            AddButtons("InviteIntroDialog", "InviteButton", "CloseButton");
            AddButtons("GameAccountConfirmationDialog", "ConfirmButton");
            AddButtons("FBConnectSuccessDialog", "CloseButton");
            AddButtons("FBConnectFailedDialog", "CloseButton");
            AddButtons("SettingsDialog", "CloseButton", "HelpFaqButton");
            GiveComponent<Belsavel.Game.UI.FAQView>("HelpFAQDialog");
            AddButtons("HelpFAQDialog", "TOSButton", "PrivacyButton", "HelpButton", "CloseButton");
            GiveSocialTable("InboxDialog", "InboxRow", "ConnectButton", "AskForLivesButton", "InviteButton", "CloseButton");
            GiveSocialTable("RequestLivesDialog", "SocialRow", "SendButton", "InviteButton", "CloseButton");
            var select = Resources.Load<GameObject>("GameAccountSelectDialog");
            if (select.transform.Find("SelectButton") != null) return;
            AddButtons("GameAccountSelectDialog", "SelectButton");
            var view = select.GetComponent<Belsavel.Game.AppConflictingSocialUserView>();
            var group = new GameObject("Accounts", typeof(RectTransform)).AddComponent<ToggleGroup>();
            group.transform.SetParent(select.transform, false);
            foreach (var field in new[] { "_onDeviceAccountItemView", "_inCloudAccountItemView" })
            {
                var item = typeof(Belsavel.Game.AppConflictingSocialUserView).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
                item.SetValue(view, AccountItem(item.FieldType, field, group, field == "_onDeviceAccountItemView"));
            }
        }

        /// <summary>
        /// One account of the choice dialog: a label of each kind, an icon, its toggle and its selected/not selected states.
        /// </summary>
        static object AccountItem(Type type, string name, ToggleGroup group, bool chosen)
        {
            var root = new GameObject(name, typeof(RectTransform));
            root.transform.SetParent(group.transform, false);
            object item = Activator.CreateInstance(type);
            foreach (var field in type.GetFields())
            {
                var child = new GameObject(field.Name, typeof(RectTransform));
                child.transform.SetParent(root.transform, false);
                if (field.FieldType.IsArray)
                {
                    var array = Array.CreateInstance(field.FieldType.GetElementType(), 1);
                    array.SetValue(child.AddComponent(field.FieldType.GetElementType()), 0);
                    field.SetValue(item, array);
                }
                else if (field.FieldType == typeof(Toggle))
                {
                    var toggle = child.AddComponent<Toggle>();
                    toggle.group = group;
                    toggle.isOn = chosen;
                    field.SetValue(item, toggle);
                }
                else
                {
                    field.SetValue(item, child);
                }
            }
            return item;
        }

        /// <summary>
        /// A social dialog's named buttons and its list (a vertical table the rows fit in), and its row: a button and a label.
        /// </summary>
        static void GiveSocialTable(string dialog, string row, params string[] buttons)
        {
            AddButtons(dialog, buttons);
            var view = Resources.Load<GameObject>(dialog);
            if (view.transform.Find("Table") == null)
            {
                var table = new GameObject("Table", typeof(RectTransform));
                table.transform.SetParent(view.transform, false);
                ((RectTransform)table.transform).sizeDelta = new Vector2(460, 1200);
                table.AddComponent<Belsavel.UI.VerticalTableView>();
            }
            AddButtons(row, "RowButton");
            var rowView = Resources.Load<GameObject>(row);
            if (rowView.GetComponentInChildren<Text>(true) == null)
            {
                var label = new GameObject("Label", typeof(RectTransform));
                label.transform.SetParent(rowView.transform, false);
                label.AddComponent<Text>();
            }
        }
    }

    /// <summary>
    /// The main scene's Soomla Profile object: Soomla Profile initializes as the scene starts, and is done once the
    /// Facebook SDK has started on the device, which takes it a second.
    /// </summary>
    public class SoomlaStart : MonoBehaviour
    {
        System.Collections.IEnumerator Start()
        {
            yield return new WaitForSeconds(1);
            Soomla.Profile.SoomlaProfile.Initialize();
        }
    }
}
