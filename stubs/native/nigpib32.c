/*
 * Stand-in for nigpib32, the NI-488.2 driver: only the unload flag that the agent sets.
 */
static int s_unload488;

void unload488(int unload488Value)
{
	s_unload488 = unload488Value;
}
