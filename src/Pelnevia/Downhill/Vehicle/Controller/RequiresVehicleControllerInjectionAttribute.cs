/*
 * Empty marker attribute; it carries no data of its own.
 */
using System;

namespace Pelnevia.Downhill.Vehicle.Controller {
public class RequiresVehicleControllerInjectionAttribute : System.Attribute {

}
}
