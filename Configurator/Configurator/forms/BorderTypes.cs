/*
 * Two border choices: None (0, the default) and Single (1).
 */
using System;

namespace Configurator.Forms
{
    public enum BorderTypes
    {
        None,
        Single
    };
}
