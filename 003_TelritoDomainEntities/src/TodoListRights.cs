namespace Telrito.Domain.Entities;

/// <summary>Uprawnienia w ramach listy — właściciel ma wszystko, edytor widzi i edytuje, podgląd tylko widzi.</summary>
public readonly record struct TodoListRights(bool CanView, bool CanEdit, bool CanManage)
{
    /// <summary>
    /// Result for any role that FromRole does not recognise. The match is exact and case-sensitive.
    /// </summary>
    public static readonly TodoListRights None = new(false, false, false);
    /// <summary>
    /// Owner is the only preset that grants CanManage. FromRole never returns it.
    /// </summary>
    public static readonly TodoListRights Owner = new(true, true, true);

    /// <summary>Rola na uprawnienia — żadna rola nie daje zarządzania.</summary>
    public static TodoListRights FromRole(string role) => role switch
    {
        TodoListRoles.Edytor => new(true, true, false),
        TodoListRoles.Podglad => new(true, false, false),
        _ => None,
    };
}
