using System.Windows.Forms;

namespace Configurator.Tabs.ActiveTrackBP
{
  /// <summary>
  /// SMS restrictions settings Class
  /// </summary>    
  public partial class ActiveTrackBPRestrictionsTab : Configurator.Forms.ConfigurationSection
  {     
    // Class Constructor
    public ActiveTrackBPRestrictionsTab() : base()
    {   
      // Initialize component      
      InitializeComponent();      
    }     
  } // End public partial class ActiveTrackBPRestrictionsTab : ConfigurationSection         
} // namespace Configurator.Tabs.ActiveTrackBP
