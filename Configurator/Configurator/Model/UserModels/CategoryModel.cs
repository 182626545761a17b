/*
 * Pairs a display name with a user category and exposes that category as a short.
 */
using Domain.Device.Users;

namespace Configurator.Model.UserModels
{
  public class CategoryModel
  {
    #region Public Properties

    public string Name { get; set; }
    public UserCategoryType Type { get; set; }

    public short TypeValue
    {
      get { return (short) Type; }
    }

    #endregion
  }
}
