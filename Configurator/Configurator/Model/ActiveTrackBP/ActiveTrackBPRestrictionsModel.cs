/*
 * Holds the authorized SMS number and the response VP value for the restrictions tab and moves
 * them between the model and device memory. Saving also clears eight dial numbers and eight dial
 * ring values, indices 0 to 7.
 */
using System;

using Configurator.Logic.Device.Memory.Parameters.AG;

namespace Configurator.Model.ActiveTrackBP
{
    class ActiveTrackBPRestrictionsModel
    {
        public string AuthorizedSMSNumber;
        public string ResponsseVP;

        /// <summary>
        /// The defaults are no authorized number and a response VP of "MAX".
        /// </summary>
        public void InitModel()
        {
            AuthorizedSMSNumber = "";
            ResponsseVP = "MAX";
        }

        public void LoadDeviceData(Memory.Device device)
        {
            // Both fields are passed by ref, so the read results land in them directly.
            device.GetParam(new AG_AUTH(""), ref AuthorizedSMSNumber);
            device.GetParam(new Logic.Device.Memory.Parameters.AG.AG_RESPONSE_VP(""), ref ResponsseVP);
        }

        public void SaveDeviceData(Memory.Device device)
        {
            device.SetParam(new AG_AUTH(AuthorizedSMSNumber));
            device.SetParam(new Logic.Device.Memory.Parameters.AG.AG_RESPONSE_VP(ResponsseVP));

            // The dial numbers and rings are not held by this model and are reset to empty strings
            // and 0 on every save.
            device.SetParam(new AG_DIAL_NUMBER0(""));
            device.SetParam(new AG_DIAL_NUMBER1(""));
            device.SetParam(new AG_DIAL_NUMBER2(""));
            device.SetParam(new AG_DIAL_NUMBER3(""));
            device.SetParam(new AG_DIAL_NUMBER4(""));
            device.SetParam(new AG_DIAL_NUMBER5(""));
            device.SetParam(new AG_DIAL_NUMBER6(""));
            device.SetParam(new AG_DIAL_NUMBER7(""));
            device.SetParam(new AG_DIAL_RING0(0));
            device.SetParam(new AG_DIAL_RING1(0));
            device.SetParam(new AG_DIAL_RING2(0));
            device.SetParam(new AG_DIAL_RING3(0));
            device.SetParam(new AG_DIAL_RING4(0));
            device.SetParam(new AG_DIAL_RING5(0));
            device.SetParam(new AG_DIAL_RING6(0));
            device.SetParam(new AG_DIAL_RING7(0));
        }
    }
}
