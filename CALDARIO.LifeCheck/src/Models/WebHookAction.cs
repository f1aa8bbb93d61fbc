using System.Collections.Generic;

namespace CALDARIO.LifeCheck.Models
{
  /// <summary>
  /// A single web hook action type and its display text.
  /// </summary>
  public sealed class WebHookAction
  {
    public WebHookAction(WebHookActionType value, string text)
    {
      this.Value = value;
      this.Text = text;
    } // End Ctor.

    /// <summary>
    /// Gets the action type value.
    /// </summary>
    public WebHookActionType Value { get; }

    /// <summary>
    /// Gets the display text for the action type.
    /// </summary>
    public string Text { get; }

    /// <summary>
    /// All web hook actions with their display text.
    /// </summary>
    public static List<WebHookAction> GetAll()
    {
      // A new list is built on every call, so a caller may change it freely. The order here is the
      // display order.
      return new List<WebHookAction>
      {
        new WebHookAction(WebHookActionType.Add, "Component Added"),
        new WebHookAction(WebHookActionType.Run, "Distance Run by Component"),
        new WebHookAction(WebHookActionType.Delete, "Component Deleted"),
        new WebHookAction(WebHookActionType.StatusChange, "Component Status Change"),
        new WebHookAction(WebHookActionType.CheckReset, "Check Reset"),
        new WebHookAction(WebHookActionType.Move, "Component Re-located"),
        new WebHookAction(WebHookActionType.LimitChanged, "Component Limit Changed"),
        new WebHookAction(WebHookActionType.UiilChanged, "Part UIIL State Changed"),
        new WebHookAction(WebHookActionType.Upissue, "Component Up-issued")
      };
    } // End GetAll.

    /// <summary>
    /// Whether the action pertains to a part rather than a component.
    /// </summary>
    public static bool IsPartAction(WebHookActionType action)
    {
      // Only UiilChanged counts as a part action, and every other action counts as a component
      // action. A new part action has to be added here.
      return action == WebHookActionType.UiilChanged;
    } // End IsPartAction.

    /// <summary>
    /// Gets the text - so that the action types show in a list box by their name.
    /// </summary>
    public override string ToString()
    {
      // List boxes show an item by its ToString result.
      return this.Text;
    } // End ToString.
  } // End WebHookAction.
} // End Namespace.
