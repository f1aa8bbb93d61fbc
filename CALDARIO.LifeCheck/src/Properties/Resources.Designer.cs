namespace CALDARIO.LifeCheck.Properties
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class Resources
  {
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
          resourceMan = new global::System.Resources.ResourceManager("CALDARIO.LifeCheck.Properties.Resources", typeof(Resources).Assembly);
        return resourceMan;
      }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    internal static global::System.Drawing.Bitmap Cancel
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cancel", resourceCulture); }
    }

    internal static global::System.Drawing.Bitmap chassis_16
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("chassis_16", resourceCulture); }
    }

    internal static global::System.Drawing.Bitmap component_16
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("component_16", resourceCulture); }
    }

    internal static global::System.Drawing.Bitmap location_16
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("location_16", resourceCulture); }
    }

    internal static global::System.Drawing.Bitmap part_16
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("part_16", resourceCulture); }
    }

    internal static global::System.Drawing.Bitmap Save_16
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Save_16", resourceCulture); }
    }

    internal static global::System.Drawing.Bitmap User
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("User", resourceCulture); }
    }

    internal static global::System.Drawing.Bitmap users_16
    {
      get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("users_16", resourceCulture); }
    }
  }
}
