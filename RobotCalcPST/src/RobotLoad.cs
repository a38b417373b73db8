/*
 * Holds accessory input as public double fields that callers set directly, all starting at zero.
 * There are ten numbered groups of mass, cgx, cgy, cgz, jx, jy and jz, then four xmass groups (2
 * to 5) of three mass and cg entries each, and then armload values. The two query methods only
 * read these fields. HasInertiaForAssignedTotalHandlingWeight checks the ten numbered groups, and
 * HasUpperArmLoad checks the xmass4 masses.
 */
namespace RobotCalcPST
{
	//----------------------------------------------
	//---------- Class RobotLoad -------------
	//----------------------------------------------

	// This class is used to save accessories input data.


	public class RobotLoad
	{
	

		/// <summary>
		/// Group 1 of ten with the same layout. The zero default means an unset group is skipped by
		/// HasInertiaForAssignedTotalHandlingWeight, which only tests groups whose mass is above
		/// zero.
		/// </summary>
		public double mass1 = 0;
		public double cgx1 = 0;
		public double cgy1 = 0;
		public double cgz1 = 0;
		public double jx1 = 0;
		public double jy1 = 0;
		public double jz1 = 0;


		public double mass2 = 0;
		public double cgx2 = 0;
		public double cgy2 = 0;
		public double cgz2 = 0;
		public double jx2 = 0;
		public double jy2 = 0;
		public double jz2 = 0;

		public double mass3 = 0;
		public double cgx3 = 0;
		public double cgy3 = 0;
		public double cgz3 = 0;
		public double jx3 = 0;
		public double jy3 = 0;
		public double jz3 = 0;

		public double mass4 = 0;
		public double cgx4 = 0;
		public double cgy4 = 0;
		public double cgz4 = 0;
		public double jx4 = 0;
		public double jy4 = 0;
		public double jz4 = 0;

		public double mass5 = 0;
		public double cgx5 = 0;
		public double cgy5 = 0;
		public double cgz5 = 0;
		public double jx5 = 0;
		public double jy5 = 0;
		public double jz5 = 0;

		public double mass6 = 0;
		public double cgx6 = 0;
		public double cgy6 = 0;
		public double cgz6 = 0;
		public double jx6 = 0;
		public double jy6 = 0;
		public double jz6 = 0;

		public double mass7 = 0;
		public double cgx7 = 0;
		public double cgy7 = 0;
		public double cgz7 = 0;
		public double jx7 = 0;
		public double jy7 = 0;
		public double jz7 = 0;

		public double mass8 = 0;
		public double cgx8 = 0;
		public double cgy8 = 0;
		public double cgz8 = 0;
		public double jx8 = 0;
		public double jy8 = 0;
		public double jz8 = 0;

		public double mass9 = 0;
		public double cgx9 = 0;
		public double cgy9 = 0;
		public double cgz9 = 0;
		public double jx9 = 0;
		public double jy9 = 0;
		public double jz9 = 0;

		public double mass10 = 0;
		public double cgx10 = 0;
		public double cgy10 = 0;
		public double cgz10 = 0;
		public double jx10 = 0;
		public double jy10 = 0;
		public double jz10 = 0;
		//--------------------------

		public double xmass2_1 = 0;
		public double xmass2_cgx1 = 0;
		public double xmass2_cgy1 = 0;
		public double xmass2_cgz1 = 0;

		public double xmass2_2 = 0;
		public double xmass2_cgx2 = 0;
		public double xmass2_cgy2 = 0;
		public double xmass2_cgz2 = 0;

		public double xmass2_3 = 0;
		public double xmass2_cgx3 = 0;
		public double xmass2_cgy3 = 0;
		public double xmass2_cgz3 = 0;
		//-------------------------
		public double xmass3_1 = 0;
		public double xmass3_cgx1 = 0;
		public double xmass3_cgy1 = 0;
		public double xmass3_cgz1 = 0;

		public double xmass3_2 = 0;
		public double xmass3_cgx2 = 0;
		public double xmass3_cgy2 = 0;
		public double xmass3_cgz2 = 0;

		public double xmass3_3 = 0;
		public double xmass3_cgx3 = 0;
		public double xmass3_cgy3 = 0;
		public double xmass3_cgz3 = 0;
		//--------------------------
		public double xmass4_1 = 0;
		public double xmass4_cgx1 = 0;
		public double xmass4_cgy1 = 0;
		public double xmass4_cgz1 = 0;

		public double xmass4_2 = 0;
		public double xmass4_cgx2 = 0;
		public double xmass4_cgy2 = 0;
		public double xmass4_cgz2 = 0;

		public double xmass4_3 = 0;
		public double xmass4_cgx3 = 0;
		public double xmass4_cgy3 = 0;
		public double xmass4_cgz3 = 0;
		//-------------------------
		public double xmass5_1 = 0;
		public double xmass5_cgx1 = 0;
		public double xmass5_cgy1 = 0;
		public double xmass5_cgz1 = 0;

		public double xmass5_2 = 0;
		public double xmass5_cgx2 = 0;
		public double xmass5_cgy2 = 0;
		public double xmass5_cgz2 = 0;

		public double xmass5_3 = 0;
		public double xmass5_cgx3 = 0;
		public double xmass5_cgy3 = 0;
		public double xmass5_cgz3 = 0;
		//-------------------------------------

		public double armload_4 = 0;
		public double armload_4T = 0;

		public double armload_3 = 0;

		public double armload_2a = 0;
		public double armload_2b = 0;


		//--------------------------
		//-----Method: HasInertiaForAssignedTotalHandlingWeight
		//--------------------------

		public bool HasInertiaForAssignedTotalHandlingWeight() 
		{
			// Starts as true, so a load with no positive masses, including the all-zero default,
			// returns true.
			bool inertiaWithReferenceToMass = true;

			// A group fails when its mass is strictly positive and its jx, jy and jz are all
			// exactly zero. For example, mass3 = 5 with jx3 = jy3 = jz3 = 0 gives false, while
			// mass3 = 5 with jz3 = 0.01 passes. A zero or negative mass never fails, whatever its
			// j fields hold.
			if (mass1 > 0 && jx1 == 0 && jy1 == 0 && jz1 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass2 > 0 && jx2 == 0 && jy2 == 0 && jz2 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass3 > 0 && jx3 == 0 && jy3 == 0 && jz3 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass4 > 0 && jx4 == 0 && jy4 == 0 && jz4 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass5 > 0 && jx5 == 0 && jy5 == 0 && jz5 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass6 > 0 && jx6 == 0 && jy6 == 0 && jz6 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass7 > 0 && jx7 == 0 && jy7 == 0 && jz7 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass8 > 0 && jx8 == 0 && jy8 == 0 && jz8 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass9 > 0 && jx9 == 0 && jy9 == 0 && jz9 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
			else if (mass10 > 0 && jx10 == 0 && jy10 == 0 && jz10 == 0) 
			{
				inertiaWithReferenceToMass = false;
			}
		
			// The else-if chain stops at the first failing group. Every branch sets the same false
			// value, so the result is the same as checking all ten groups: false if any group
			// fails, otherwise true.
			return inertiaWithReferenceToMass;
		}//end method

		public bool HasUpperArmLoad() 
		{
			// Only the three xmass4 masses are summed, so their cg fields play no part. Values
			// that cancel, such as 2, -2 and 0, sum to zero and return false, while any nonzero
			// sum, such as from 0, 0 and 1.5, returns true.
			return (xmass4_1+xmass4_2+xmass4_3)!=0;
		}
    }
}
