using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace GFWizardBase.Properties
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources_ja_JP
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources_ja_JP()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("GFWizardBase.Properties.Resources_ja-JP", typeof(Resources_ja_JP).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string about { get { return ResourceManager.GetString("about", resourceCulture); } }

        internal static string already_running_desc { get { return ResourceManager.GetString("already_running_desc", resourceCulture); } }

        internal static string are_you_sure { get { return ResourceManager.GetString("are_you_sure", resourceCulture); } }

        internal static string assign_dl { get { return ResourceManager.GetString("assign_dl", resourceCulture); } }

        internal static string available_drives { get { return ResourceManager.GetString("available_drives", resourceCulture); } }

        internal static string back_ { get { return ResourceManager.GetString("back_", resourceCulture); } }

        internal static string cancel { get { return ResourceManager.GetString("cancel", resourceCulture); } }

        internal static string cancel_or_next { get { return ResourceManager.GetString("cancel_or_next", resourceCulture); } }

        internal static string capacity { get { return ResourceManager.GetString("capacity", resourceCulture); } }

        internal static string check_update { get { return ResourceManager.GetString("check_update", resourceCulture); } }

        internal static string check_update_fail { get { return ResourceManager.GetString("check_update_fail", resourceCulture); } }

        internal static string checking_updates { get { return ResourceManager.GetString("checking_updates", resourceCulture); } }

        internal static string click { get { return ResourceManager.GetString("click", resourceCulture); } }

        internal static string click_next { get { return ResourceManager.GetString("click_next", resourceCulture); } }

        internal static string click_next_format { get { return ResourceManager.GetString("click_next_format", resourceCulture); } }

        internal static string confirm_format_selected_drive { get { return ResourceManager.GetString("confirm_format_selected_drive", resourceCulture); } }

        internal static string copyright { get { return ResourceManager.GetString("copyright", resourceCulture); } }

        internal static string disk { get { return ResourceManager.GetString("disk", resourceCulture); } }

        internal static string done { get { return ResourceManager.GetString("done", resourceCulture); } }

        internal static string dont_show_welcome { get { return ResourceManager.GetString("dont_show_welcome", resourceCulture); } }

        internal static string download_error { get { return ResourceManager.GetString("download_error", resourceCulture); } }

        internal static string download_now { get { return ResourceManager.GetString("download_now", resourceCulture); } }

        internal static string downloading { get { return ResourceManager.GetString("downloading", resourceCulture); } }

        internal static string drive_letter { get { return ResourceManager.GetString("drive_letter", resourceCulture); } }

        internal static string drive_ready_desc { get { return ResourceManager.GetString("drive_ready_desc", resourceCulture); } }

        internal static string error { get { return ResourceManager.GetString("error", resourceCulture); } }

        internal static string exit_wizard { get { return ResourceManager.GetString("exit_wizard", resourceCulture); } }

        internal static string finish { get { return ResourceManager.GetString("finish", resourceCulture); } }

        internal static string format_complete { get { return ResourceManager.GetString("format_complete", resourceCulture); } }

        internal static string format_confirm { get { return ResourceManager.GetString("format_confirm", resourceCulture); } }

        internal static string format_desc { get { return ResourceManager.GetString("format_desc", resourceCulture); } }

        internal static string format_erase_desc { get { return ResourceManager.GetString("format_erase_desc", resourceCulture); } }

        internal static string format_in_progress { get { return ResourceManager.GetString("format_in_progress", resourceCulture); } }

        internal static string format_ntfs_desc { get { return ResourceManager.GetString("format_ntfs_desc", resourceCulture); } }

        internal static string formatting { get { return ResourceManager.GetString("formatting", resourceCulture); } }

        internal static string brabeza_support_link { get { return ResourceManager.GetString("brabeza_support_link", resourceCulture); } }

        internal static string dalleto { get { return ResourceManager.GetString("dalleto", resourceCulture); } }

        internal static string dalleto_format_wizard { get { return ResourceManager.GetString("dalleto_format_wizard", resourceCulture); } }

        internal static string install_relaunch { get { return ResourceManager.GetString("install_relaunch", resourceCulture); } }

        internal static string install_update { get { return ResourceManager.GetString("install_update", resourceCulture); } }

        internal static string invalid_char { get { return ResourceManager.GetString("invalid_char", resourceCulture); } }

        internal static string invalid_char_desc { get { return ResourceManager.GetString("invalid_char_desc", resourceCulture); } }

        internal static string launch_wizard { get { return ResourceManager.GetString("launch_wizard", resourceCulture); } }

        internal static string model { get { return ResourceManager.GetString("model", resourceCulture); } }

        internal static string na { get { return ResourceManager.GetString("na", resourceCulture); } }

        internal static string name_drive { get { return ResourceManager.GetString("name_drive", resourceCulture); } }

        internal static string new_version_desc { get { return ResourceManager.GetString("new_version_desc", resourceCulture); } }

        internal static string newer_version_installed { get { return ResourceManager.GetString("newer_version_installed", resourceCulture); } }

        internal static string newest_version_desc { get { return ResourceManager.GetString("newest_version_desc", resourceCulture); } }

        internal static string next { get { return ResourceManager.GetString("next", resourceCulture); } }

        internal static string next_ { get { return ResourceManager.GetString("next_", resourceCulture); } }

        internal static string no_drive_selected { get { return ResourceManager.GetString("no_drive_selected", resourceCulture); } }

        internal static string not_available { get { return ResourceManager.GetString("not_available", resourceCulture); } }

        internal static string now_formatting { get { return ResourceManager.GetString("now_formatting", resourceCulture); } }

        internal static string ok { get { return ResourceManager.GetString("ok", resourceCulture); } }

        internal static string please_wait { get { return ResourceManager.GetString("please_wait", resourceCulture); } }

        internal static string quit_confirm { get { return ResourceManager.GetString("quit_confirm", resourceCulture); } }

        internal static string ready_install { get { return ResourceManager.GetString("ready_install", resourceCulture); } }

        internal static string ready_update { get { return ResourceManager.GetString("ready_update", resourceCulture); } }

        internal static string release_notes { get { return ResourceManager.GetString("release_notes", resourceCulture); } }

        internal static string remind_me_later { get { return ResourceManager.GetString("remind_me_later", resourceCulture); } }

        internal static string require_net_4_5 { get { return ResourceManager.GetString("require_net_4_5", resourceCulture); } }

        internal static string run_again { get { return ResourceManager.GetString("run_again", resourceCulture); } }

        internal static string same_version_installed { get { return ResourceManager.GetString("same_version_installed", resourceCulture); } }

        internal static string scanning_hd { get { return ResourceManager.GetString("scanning_hd", resourceCulture); } }

        internal static string select_dl { get { return ResourceManager.GetString("select_dl", resourceCulture); } }

        internal static string select_dl_desc { get { return ResourceManager.GetString("select_dl_desc", resourceCulture); } }

        internal static string select_drive { get { return ResourceManager.GetString("select_drive", resourceCulture); } }

        internal static string select_drive_desc { get { return ResourceManager.GetString("select_drive_desc", resourceCulture); } }

        internal static string select_hd { get { return ResourceManager.GetString("select_hd", resourceCulture); } }

        internal static string select_hd_desc { get { return ResourceManager.GetString("select_hd_desc", resourceCulture); } }

        internal static string select_your_drive { get { return ResourceManager.GetString("select_your_drive", resourceCulture); } }

        internal static string serial { get { return ResourceManager.GetString("serial", resourceCulture); } }

        internal static string set_vn_dl { get { return ResourceManager.GetString("set_vn_dl", resourceCulture); } }

        internal static string set_vn_dl_desc { get { return ResourceManager.GetString("set_vn_dl_desc", resourceCulture); } }

        internal static string skip_this_version { get { return ResourceManager.GetString("skip_this_version", resourceCulture); } }

        internal static string sure_format { get { return ResourceManager.GetString("sure_format", resourceCulture); } }

        internal static string sw_update { get { return ResourceManager.GetString("sw_update", resourceCulture); } }

        internal static string try_again { get { return ResourceManager.GetString("try_again", resourceCulture); } }

        internal static string type_vn { get { return ResourceManager.GetString("type_vn", resourceCulture); } }

        internal static string type_vn_desc { get { return ResourceManager.GetString("type_vn_desc", resourceCulture); } }

        internal static string up_to_date { get { return ResourceManager.GetString("up_to_date", resourceCulture); } }

        internal static string update_available_desc { get { return ResourceManager.GetString("update_available_desc", resourceCulture); } }

        internal static string visit_brabeza { get { return ResourceManager.GetString("visit_brabeza", resourceCulture); } }

        internal static string vn_and_dl { get { return ResourceManager.GetString("vn_and_dl", resourceCulture); } }

        internal static string vn_set_fail { get { return ResourceManager.GetString("vn_set_fail", resourceCulture); } }

        internal static string volume_name { get { return ResourceManager.GetString("volume_name", resourceCulture); } }

        internal static string welcome { get { return ResourceManager.GetString("welcome", resourceCulture); } }
        internal static string welcome_desc { get { return ResourceManager.GetString("welcome_desc", resourceCulture); } }
    }
}
