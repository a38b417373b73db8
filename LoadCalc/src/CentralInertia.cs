namespace LoadCalc
{
	public class CentralInertia
	{
		// Instead of generic inertia tensor
		public double[] inertia = new double[6];

		public CentralInertia ()
		{
		}
	}
}
