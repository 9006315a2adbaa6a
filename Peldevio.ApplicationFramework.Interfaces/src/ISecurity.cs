using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Peldevio.ApplicationFramework.Attributes;
using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Interface used for implementing the SecurityExtender since we can't use the TargetFramework extender attribute.
    /// </summary>
    public interface ISecurityExtenderCF
    {
        /// <summary>
        /// Returns the groups allowed to use the component.
        /// </summary>
        SecurityGroups GetSecurityGroups(IComponent component);

        /// <summary>
        /// Returns how the component looks when access is denied.
        /// </summary>
        VisibilityModes GetVisibilityMode(IComponent component);
    }

  /// <summary>
  /// Saves and loads users to and from an XML file.
  /// </summary>
  public interface ISecurityFileSerializer
	{
    void Save(String xmlFilePath, IList<ISecurityUser> users);

    IList<ISecurityUser> Load(String xmlFilePath);
	}

    /// <summary>
    /// A security group. It is comparable so groups can be sorted.
    /// </summary>
    public interface ISecurityGroup : IComparable<ISecurityGroup>, IComponent, INotifyPropertyChanged
    {
        String GroupName { get; set; }

        /// <summary>
        /// Group is the enum value; GroupName is its display name.
        /// </summary>
        SecurityGroups Group { get; set; }

        IList<ISecurityUser> Users { get; set; }

        /// <summary>
        /// When true, the users of the group are not listed at runtime.
        /// </summary>
        bool UsersInvisibleInRuntime{ get; set; }
    }

/// <summary>
/// This interface was introduced to support the design of security and should be re-engineered
/// to meet the current needs.
/// </summary>
  public interface ISecurityManager
  {
    /// <summary>
    /// What happens when a user without rights uses a secured object.
    /// </summary>
    AccessDeniedActions ActionOnAccessDenied { get; set; }

    VisibilityModes VisibilityOnAccessDenied { get; set; }

    /// <summary>
    /// Hidden from serialization; Users is serialized by content.
    /// </summary>
    [PeldevioBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [PeldevioDesignerSerializationVisibility(PeldevioDesignerSerializationVisibility.Hidden)]
    BindingList<ISecurityGroup> Groups { get; }

    [EditorBrowsable(EditorBrowsableState.Always)]
    [PeldevioBrowsable(false)]
    [PeldevioDesignerSerializationVisibility(PeldevioDesignerSerializationVisibility.Content)]
    BindingList<ISecurityUser> Users { get; }

    /// <summary>
    /// Users not hidden by an invisible group.
    /// </summary>
    List<ISecurityUser> VisibleUsers { get; }

    /// <summary>
    /// Shortest password accepted when password rules apply.
    /// </summary>
    int MinimumPasswordLength { get; set; }

    bool AutomaticLogoutEnabled { get; set; }

    /// <summary>
    /// Idle time before automatic logout; used only when AutomaticLogoutEnabled is true.
    /// </summary>
    int AutomaticLogoutMinutes { get; set; }

    String FilePath { get; }

    /// <summary>
    /// Takes a password that is already hashed, unlike the string overloads of ISecurityServiceCF.
    /// </summary>
    ISecurityUser AddUser(String name, byte[] password);

    void AddUser(ISecurityUser newUser);

    bool RemoveUser(ISecurityUser securityUser);

    /// <summary>
    /// AddGroup and RemoveGroup return whether the groups list changed.
    /// </summary>
    bool AddGroup(ISecurityGroup securityGroup);

    bool RemoveGroup(ISecurityGroup securityGroup);
  }


  /// <summary>
  ///  This interface has been derived from the current Application Framework 
  ///  ISecurityService interface.  
  /// 
  ///  An ISecurityService is displayed under IApplicationFrameworkService.
  /// </summary>
  public interface ISecurityServiceCF
  {
    /// <summary>
    /// Adds a user with a plain password.
    /// </summary>
    ISecurityUser AddUser(String name, String password);

    /// <summary>
    /// When respectPasswordRules is true, rules such as MinimumPasswordLength are applied.
    /// </summary>
    ISecurityUser AddUser(String name, String password, Boolean respectPasswordRules);

    bool RemoveUser(ISecurityUser securityUser);

    BindingList<ISecurityGroup> Groups { get; }

    BindingList<ISecurityUser> Users { get; }

    List<ISecurityUser> VisibleUsers { get; }

    /// <summary>
    /// Name of the logged on user.
    /// </summary>
    String CurrentUser { get; }

    /// <summary>
    /// Returns whether the security file was loaded.
    /// </summary>
    bool Load(String fileName);

		void Save(String fileName);

    /// <summary>
    /// The method checks if the Action is allowed for all of the logged on users group
    /// </summary>
    bool IsAccessGranted(Object secureObject);

    /// <summary>
    /// The method checks if the Action is allowed for all of the logged on users group
    /// </summary>
    bool IsAccessGranted(Object secureObject, Object rootObject);

    /// <summary>
    /// When performSecurityAction is true, the configured action on access denied is also carried
    /// out.
    /// </summary>
    bool IsAccessGranted(Object secureObject, Object rootObject, Boolean performSecurityAction);

    /// <summary>
    /// Links a control to the extender that holds its groups and visibility mode.
    /// </summary>
    void AddSecurityExtender(Control control, ISecurityExtenderCF securityExtender);

    void RemoveSecurityExtender(Control control);

    VisibilityModes GetVisibilityMode(Object frameworkElement);

    /// <summary>
    /// Returns whether the login succeeded.
    /// </summary>
    bool LoginUser(String username, String password);

    void LogoutUser();

    /// <summary>
    /// The overload with old password and confirmation checks both; the two-argument one sets the
    /// password directly.
    /// </summary>
    void ChangePassword(String username, String oldPassword, String newPassword, String confirmNewPassword);

    void ChangePassword(String username, String newPassword);

    /// <summary>
    /// Returns true when a user logged in through the dialog.
    /// </summary>
    bool ShowLoginDialog();
    bool ShowLoginDialog(string userName);

    void ShowMessageBoxWithTimeout(String text, String caption);

    /// <summary>
    /// Shows or hides the controls under rootObject to match the current user's rights.
    /// </summary>
    void UpdateVisibility(Object rootObject);

    /// <summary>
    /// Write-only; it provides the manager that holds the groups and users.
    /// </summary>
    ISecurityManager SecurityManager { set; }

		/// <summary>
		/// Raised on login and logout.
		/// </summary>
		event EventHandler<CurrentUserChangedEventArgs> CurrentUserChanged;

		List<ISecurityUser> GetUsers(ISecurityGroup securityGroup);

    void SetUsers(ISecurityGroup securityGroup, IList<ISecurityUser> securityUsers);

    /// <summary>
    /// Returns the group objects that match the given group flags.
    /// </summary>
    List<ISecurityGroup> GetSecurityGroups(SecurityGroups securityGroupEnum);

    /// <summary>
    /// Reports user activity, for automatic logout timing.
    /// </summary>
    void UserActive();
  }

    /// <summary>
    /// A user account. Groups is the enum form and SecurityGroups the object list of the same
    /// membership.
    /// </summary>
    public interface ISecurityUser : INotifyPropertyChanged
    {
        String Username { get; set; }

      String Password { get; set; }

        /// <summary>
        /// Hashed form of the password.
        /// </summary>
        byte[] PasswordHash { get; set; }

        String Description { get; set; }

        SecurityGroups Groups { get; set; }

        IList<ISecurityGroup> SecurityGroups { get; set; }

        /// <summary>
        /// True when any of the user's groups hides its users at runtime.
        /// </summary>
        bool BelongsToAnInvisibleGroup { get; }

        /// <summary>
        /// When false, the user cannot be removed.
        /// </summary>
        bool IsErasable { get; set; }

        void AddToGroup(SecurityGroups group);

        void RemoveFromGroup(SecurityGroups group);

        bool BelongsToGroup(SecurityGroups group);
    }
}
