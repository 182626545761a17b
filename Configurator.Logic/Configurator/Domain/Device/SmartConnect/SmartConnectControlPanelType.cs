/*
 * Control panels that a SmartConnect link can be set to. Values for one manufacturer share a high
 * byte: the DSC entries are 0x01xx and the Paradox entries are 0x02xx, with CPM_DSC and
 * CPM_PARADOX as the bare group values. Those two group values carry no attributes, and
 * CPM_NOT_CONNECTED has only a Description. Every model entry has both a Description and
 * SmartConnectCodeRequired(true).
 */
using System.ComponentModel;
namespace Domain.Device.SmartConnect
{
    public enum SmartConnectControlPanelType
    {
        [Description("None")]
        CPM_NOT_CONNECTED = 0x0000,
        CPM_DSC = 0x0100,

        [Description("DSC 50xx"), SmartConnectCodeRequired(true)]
        CPM_DSC_50xx = 0x0110,

        [Description("DSC 14xx"), SmartConnectCodeRequired(true)]
        CPM_DSC_14xx = 0x140,

        [Description("DSC 15xx"), SmartConnectCodeRequired(true)]
        CPM_DSC_15xx = 0x150,

        [Description("DSC 16xx"), SmartConnectCodeRequired(true)]
        CPM_DSC_16xx = 0x160,

        [Description("DSC 18xx"), SmartConnectCodeRequired(true)]
        CPM_DSC_18xx = 0x180,

        [Description("DSC 5xx"), SmartConnectCodeRequired(true)]
        CPM_DSC_5xx = 0x190,
        CPM_PARADOX = 0x0200,

        [Description("Paradox Spectra"), SmartConnectCodeRequired(true)]
        CPM_PARADOX_SPECTRA = 0x210,
        [Description("Paradox Magellan"), SmartConnectCodeRequired(true)]
        CPM_PARADOX_MAGELLAN = 0x220,
        [Description("Paradox Digiplex EVO"), SmartConnectCodeRequired(true)]
        CPM_PARADOX_EVO = 0x230
    }
}
