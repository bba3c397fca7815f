/*
 * Asset quality tiers from Low to High, with None as the zero default.
 */
namespace Belsavel.Core
{
public enum AssetQuality
{
	None,
	Low,
	Medium,
	High
}
}
