// ==================================================================
//   SELVATEC 4400L  Robot
// ==================================================================

using RobotCalcPST;


namespace SELVATEC
{
	/// <summary>
	/// Fixed limit data for one arm model; the shared RobotCalc logic reads these RbtDa values to
	/// check a tool load against them.
	/// </summary>
	public class SELVATEC4400L_10_Robot : RobotCalc
	{
		public SELVATEC4400L_10_Robot()
		{
			_rbInfo = "SELVATEC4400L-10/2.55";							// Robotnamn

			RbtDa.L_tilthus	  = 0.085;								// Avstånd till ovankant
			RbtDa.T5a_stat	  = 20.63043;							// Statiskt moment för a-axeln i arm 5-axel
			RbtDa.T6b_stat	  = 9.81;
			RbtDa.T6c_stat	  = 9.81;
			RbtDa.Acc5a		  = 34.0;								// Accelerationsfaktor för a-axeln i arm 5-axel
			RbtDa.Acc6b		  = 5.2;
			RbtDa.Acc6c		  = 5.2;
			RbtDa.phi5 		  = 45.0; 								// Maximal lutningsvinkel för robot med arm 5-axel
		
			RbtDa.J0_xy		  = 0.04; 
			RbtDa.J0_z		  = 0.04; 

			RbtDa.T5a_acc	  =	30.9847875517944;	
			RbtDa.T6b_acc	  =	7.66471752344003;	
			RbtDa.T6c_acc	  =	7.66471752344003;	
			RbtDa.phi3		  =	75.0;						        // Maximal luftningsvinkel för arm 3-axel
			
		

			RbtDa.L3 = 0.533117441597141;	        						// Avståndet från u-arm 2-axel till p

			RbtDa.T3_arm    = 192.691778182755;                  					// Moment för att sträcka ut armen i arm 3-axel
			RbtDa.T3_arm_limit   = 73.8797576245665;									// Uppskattat moment för att stäcka mer än max tillåtet
			RbtDa.T3_max    = 346.828864853733;										// Max tillåtna moment för arm 3-axel
		
			RbtDa.L_uarm    = 0.89; 																		// u-arm axel längd d3-d2

			RbtDa.phi2a     = 41.0;																		// Maximal positiv luftningsvinkel för arm 2-axel
			// The a and b sides of axis 2 carry opposite signs throughout, so the b-side damp,
			// arm, limit and max values are negated relative to the a side.
			RbtDa.T2a_damp  = -966.784718868547;
			RbtDa.T2a_arm   = 1061.77291036207;// Moment för att sträcka ut armen i arm 2-axel
			RbtDa.T2a_arm_limit    = 97.3757581956248;	// Uppskattat moment för att stäcka mer än max tillåtet
			RbtDa.T2a_max   = 249.643813179265;// Max tillåtna moment för arm 2-axel

			RbtDa.phi2b     = -60.0;																		// Maximal negativ luftningsvinkel för arm 2-axel
			RbtDa.T2b_damp  = 1468.40741179521;
			RbtDa.T2b_arm   =-1401.58472453093;	// Moment för att sträcka ut armen i arm 2-axel
			RbtDa.T2b_arm_limit    =-128.540080364326;		// Uppskattat moment för att stäcka mer än max tillåtet
			RbtDa.T2b_max   = -137.329212640244;	// Max tillåtna moment för arm 2-axel

			// The overall axis 2 limit equals T2a_max, the positive-side value.
			RbtDa.T2_max    = 249.643813179265;

						
		    RbtDa.J5_max	= 1.15;
			RbtDa.J6_max	= 0.7;

			RbtDa.THW_max 	= 10.0;
			RbtDa.THW_min 	= 2.0;

			RbtDa.wrist_THW_max_0	=  0.0;
			RbtDa.wrist_THW_max_5	=  0.0;
			RbtDa.wrist_THW_max_20	=  0.0;
			RbtDa.wrist_phi_min = 0.0174532925199433;

			RbtDa.wrist_Mmax_tilt  	= 10.0;
			RbtDa.wrist_T6_tilt		= 	9.81;
			RbtDa.wrist_T5_tilt		= 	20.63043;

			RbtDa.wrist_T3_tilt		= 154.137086670978;
			RbtDa.wrist_T2a_tilt 	= 154.655621685743;
			RbtDa.wrist_T2b_tilt 	=-204.151899904523;

			RbtDa.wrist_Mcent_max	= 0.0;
			// Taken from T5a_acc rather than typed again, so the tilt and normal axis 5
			// acceleration torques stay equal if one is edited.
			RbtDa.wrist_Tacc5_tilt	= RbtDa.T5a_acc;
			RbtDa.wrist_Tacc6_tilt	= 7.66471752344003;
			RbtDa.wrist_reach		= 	   2.55;										// Märkräckvidd för robotmodell
			RbtDa.wrist_hast_ax1	= 150;											// Hastighet axel 1

			// Stored as a fraction, 80 / 100 = 0.8, not as a percent.
			RbtDa.wrist_hast_procent= 80.0 / 100.0;									// Procent av maximal axelhastighet

			// Linked to J5_max and J6_max, so the wrist inertia limits follow any change to those
			// values.
			RbtDa.wrist_Jlimit_5	= RbtDa.J5_max;
			RbtDa.wrist_Jlimit_6	= RbtDa.J6_max;

			#region wrist tilt

			RbtDa.wrist_acc5_tilt	= 20.0;												// tillåten acceleration i axel 5
			RbtDa.wrist_acc6_tilt	=  2.0;												// tillåten acceleration i axel 6

			// These repeat phi2a and phi2b as literals and must be edited together with them.
			RbtDa.wrist_phi2a		= 41.0;
			RbtDa.wrist_phi2b		= -60.0;
			RbtDa.wrist_L3_2b		= 1.5;

			#endregion wrist tilt

			RbtDa.T4_stat			= 22.98483;
			RbtDa.Lof_oarm			= 0.15;												// Avståndet från u-arm 2-axel till d2
		}
	}
}
