/*
 * Holds one input response type and turns it into the label shown for it. ToString maps each
 * listed enum value to its text from Resources.Resource, so the label comes from the resource
 * class rather than the enum member name.
 */
using System;

namespace Domain.Device.Inputs.ResponseType
{
    public class InputResponseTypeModel
    {
        public InputResponseType Type { get; set; }
        public override string ToString()
        {
            // Starts from the enum's own text, so a value without a case below shows its member
            // name, or its number when it matches no member.
            string displayString = Type.ToString();
            switch (Type)
            {
                case InputResponseType.Instant:
                    displayString = Resources.Resource.ResponseTypeInstant;
                    break;
                case InputResponseType.Delay:
                    displayString = Resources.Resource.ResponseTypeDelay;
                    break;
                case InputResponseType.Burglary24:
                    displayString = Resources.Resource.ResponseTypeBurglary24;
                    break;
                case InputResponseType.ArmDisarm:
                    displayString = Resources.Resource.ResponseTypeArmDisarm;
                    break;
                case InputResponseType.Tamper24:
                    displayString = Resources.Resource.ResponseTypeTamper24;
                    break;
                case InputResponseType.InteriorDelay:
                    displayString = Resources.Resource.ResponseTypeInteriorDelay;
                    break;
                case InputResponseType.Burglary24Silent:
                    displayString = Resources.Resource.ResponseTypeBurglary24Silent;
                    break;
                case InputResponseType.Fire24:
                    displayString = Resources.Resource.ResponseTypeFire24;
                    break;
                case InputResponseType.Perimeter:
                    displayString = Resources.Resource.ResponseTypePerimeter;
                    break;
                case InputResponseType.PerimeterExit:
                    displayString = Resources.Resource.ResponseTypePerimeterExit;
                    break;
                case InputResponseType.Gas24:
                    displayString = Resources.Resource.ResponseTypeGas24;
                    break;
                case InputResponseType.Water24:
                    displayString = Resources.Resource.ResponseTypeWater24;
                    break;
                case InputResponseType.Night:
                    displayString = Resources.Resource.ResponseTypeNight;
                    break;
                case InputResponseType.NightPreAlarm:
                    displayString = Resources.Resource.ResponseTypeNightPrealarm;
                    break;
                case InputResponseType.ArmDisarmBiState:
                    displayString = Resources.Resource.ResponseTypeArmDisarmBiState;
                    break;
            }
            return displayString;
        }
    }
}
