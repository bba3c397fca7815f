/*
 * Device kinds with fixed values 1, 2 and 8; any cast from a stored int depends on these values.
 */
namespace Belsavel.JalneLio
{
	enum DeviceType {
		DeviceApple   = 1,
		DeviceAndroid = 2,
		DeviceAmazon  = 8,
	}
}
