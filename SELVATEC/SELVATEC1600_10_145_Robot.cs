namespace SELVATEC
{
	using RobotInterface;
	using RobotCalc;

	/// <summary>
	/// SELVATEC1600-10/1.45 specific robot properties.
	/// </summary>
	public class SELVATEC1600_10_145_Robot : global::RobotCalc.RobotCalc
	{

		/// <summary>
		/// SELVATEC1600-10_1.45 -specific constructor that calls RobotCalc constructor and gives robot-specific values.
		/// </summary>
		public SELVATEC1600_10_145_Robot()
		{
			//General info about robot
			base._rbInfo = "SELVATEC1600-10/1.45";

			//Variables related to robotactivity and dynamics. 
			RbtDa.L_tilthus			=   0.0649999999999999;		// L_tilthus/m Distance from axis 5 to the adjustable load
			RbtDa.T5a_stat			=  13.9302;		// T5a_stat/Nm	Acceleration moment needed for acc. about axis 5. Only link 5a is accelerated.
			RbtDa.T6b_stat			=   5.886;		// T6b_stat/Nm	Acceleration moment needed for acc. about axis 6. only link 6b is accelerated
			// T6c_stat exceeds T6b_stat by 0.5886 Nm because link 6a is accelerated as well.
			RbtDa.T6c_stat			=   6.4746;		// T6c_stat/Nm	Acceleration moment needed for acc. about axis 6. Both 6a and 6b are accelerated.
			RbtDa.Acc5a				=  40;			// Acc5a/(rad/s2)	Acceleration about axis 5
			RbtDa.Acc6b				=  40;			// Acc6b/(rad/s2)	Acceleration about axis 6
			RbtDa.Acc6c				=  40;			// Acc6c/(rad/s2)	Acceleration about axis 6
			RbtDa.phi5				=  45;			// phi5/deg		Wirst symmetry axis
			RbtDa.J0_xy             =  0.02;		// J0_xy/(kgm2)	Moment of inertia, axis 3-5 around x resp. y axis. Only links 3 to 5a
			RbtDa.J0_z				=  0.02;		// J0_z/(kgm2)	Moment of inertia, axis 3-5 around z axis. Only links 3 to 5a
			RbtDa.T5a_acc			= 18.7157388832848;		// T5a_acc/Nm	Acceleration moment needed for acc. about axis 5. 
															// Only link 5a is accelerated.
			RbtDa.T6b_acc			=  6.40203051406402;	// T6b_acc/Nm	Acceleration moment needed for acc. about axis 6. 
															// only link 6b is accelerated
			RbtDa.T6c_acc			=  7.12063356547042;	// T6c_acc/Nm	Acceleration moment needed for acc. about axis 6. Both 6a and 6b are accelerated.
			//Variables related to maximum torque from inertia of the arm, and the resulting acceleration
			RbtDa.phi3				=  5;			// phi3/deg		Angle of link arm (vertical = 0)
			RbtDa.L3				=  0.597716818855047;	// L3/m			Distance from base to bending point, axis 2-3
			RbtDa.T3_arm			=  42.5784060798207;	// T3_arm/Nm	Torque about joint 3 due to arm weight. For optimization, ass = 0
			// A value of 0 here and in the other _arm_limit fields means no side-load limit is
			// applied for this model.
			RbtDa.T3_arm_limit		=  0;			// T3_arm_limit/Nm	Torque about joint 3 due to arm weight. For optimization, ass = 0 . ignore from side-load
			// T3_max equals T3_arm plus wrist_T3_tilt: 42.578 + 83.939 = 126.517 Nm.
			RbtDa.T3_max			= 126.517426684456;		// T3_max/Nm	The max torque about joint 3 due to inertia and
															// acceleration torque. For optimization, ass = 0.
			RbtDa.L_uarm			=  0.7;			// L_uarm/m		Arm length  from axis 2 to axis 4, (L_ua)/1000.
			RbtDa.phi2a				=  90;			// phi2a/deg	Link arm angle (directed horizontally = 90 deg)
			RbtDa.T2a_damp			=  0;			// T2a_damp/Nm		abs max of damping.
			RbtDa.T2a_arm			=  353.631482629821;	// T2a_arm /Nm	Torque about joint 2 due to arm weight
			RbtDa.T2a_arm_limit		=  0;			// T2a_arm_limit /Nm	Torque about joint 2 due to arm weight (side-load).
			// T2a_max equals T2a_arm plus wrist_T2a_tilt: 353.631 + 190.378 = 544.009 Nm. Keep the
			// three values consistent.
			RbtDa.T2a_max			=  544.009003234456;	// T2a_max/Nm	abs maximum torque about joint 2 due to inertia and acceleration torque.
			RbtDa.phi2b				=  90;			// phi2b/deg	Link arm angle (directed horizontally = 90 deg)
			RbtDa.T2b_damp			=  0;			// T2b_damp/Nm
			RbtDa.T2b_arm			=  354.22929946665;	// T2b_arm /Nm	Torque about joint 2 due to arm weight
			RbtDa.T2b_arm_limit		=  0;			// T2b_arm_limit/Nm	Torque about joint 2 due to arm weight. 
			// T2b_max equals T2b_arm plus wrist_T2b_tilt: 354.229 + 189.529 = 543.758 Nm.
			RbtDa.T2b_max			=  543.75849946665;	// T2b_max /Nm	abs maximum torque about joint 2 due to inertia and acceleration torque.
			// T2_max must stay the larger of T2a_max and T2b_max. Here that is T2a_max (544.009 Nm
			// against 543.758 Nm), so update it whenever either of those changes.
			RbtDa.T2_max			=  544.009003234456;	// T2_max /Nm	abs maximum torque about joint 2 (T2_max=MAX[T2a_max, T2b_max]).
			// Axis 5 and 6
			RbtDa.J5_max            =  0.6;			// J5_max/(kgm2)
			RbtDa.J6_max			=  0.4;			// J6_max/(kgm2)
			// THW_min and THW_max bound the handling range to 1 to 10, and the minimum must stay
			// below the maximum.
			RbtDa.THW_max			=  10;			// THW_max/(nm)		Upper limit for handeling
			RbtDa.THW_min			=  1;			// THW_min/(nm)		Lower limit for handeling
			RbtDa.wrist_THW_max_0   =  0;			// wrist_THW_max_0/(kgm2)		For optimization, payload = 0 kg.
			RbtDa.wrist_THW_max_5   =  0;			// wrist_THW_max_5/(kgm2)		For optimization, payload = 5 kg
			RbtDa.wrist_THW_max_20  =  0;			// wrist_THW_max_20/(kgm2)		For optimization, payload = 20 kg
			// This is pi/180, which is 1 degree expressed in radians.
			RbtDa.wrist_phi_min		=  0.0174532925199433;	// wrist_phi_min/rad		Calculated minimum joint value to exist for robots with adjustable load. 1 deg is valid for all.
			// Variables related to tilting the wrist
			RbtDa.wrist_Mmax_tilt   =  12;			// wrist_Mmax_tilt/(Nm)		
			// This is the same value as T6b_stat (5.886 Nm), so a change to one should be mirrored
			// in the other.
			RbtDa.wrist_T6_tilt     =  5.886;		// wrist_T6_tilt/(Nm)		Calculated torque due to tilting subtracted by acceleration torque.
			// This is the same value as T5a_stat (13.9302 Nm).
			RbtDa.wrist_T5_tilt     =  13.9302;		// wrist_T5_tilt/(Nm)		Calculated torque due to tilting subtracted by acceleration torque.
			RbtDa.wrist_T3_tilt     =  83.9390206046351;	// wrist_T3_tilt/(Nm)		The torque caused by tilting the wrist.
			RbtDa.wrist_T2a_tilt    =  190.377520604635;	// wrist_T2a_tilt/(Nm)		The torque caused by tilting the wrist. Link 2a.
			RbtDa.wrist_T2b_tilt    =  189.5292;	// wrist_T2b_tilt/(Nm)		The torque caused by tilting the wrist. Link 2b.
			RbtDa.wrist_Mcent_max   =  12.53718;		// wrist_Mcent_max/(Nm)
			// New variables due to calculation change
			RbtDa.wrist_Tacc5_tilt =  18.7157388832848;		// wrist_Tacc5_tilt/(Nm)	Total torque from tilting and inertias, axis 5. 
			// This is the same value as T6b_acc, which is 0.516 Nm above T6b_stat.
			RbtDa.wrist_Tacc6_tilt =  6.40203051406402;	// wrist_Tacc6_tilt/(Nm)	Total torque from tilting and inertias, axis 6.
			// 1.45 m matches the reach given in the robot name SELVATEC1600-10/1.45.
			RbtDa.wrist_reach       =  1.45;		// wrist_reach/(m)			Max distance axis 4 to TCP
			RbtDa.wrist_hast_ax1	=  180;
			RbtDa.wrist_hast_procent = 0.7;
			//wrist movementlimits
			RbtDa.wrist_Jlimit_5	= 0.65;
			RbtDa.wrist_Jlimit_6	= 0.48;
			RbtDa.wrist_acc5_tilt	= 1;
			RbtDa.wrist_acc6_tilt	= 1;
			RbtDa.wrist_phi2a		= 90;	// wrist_phi2a/deg			Link arm angle (directed horizontally = 90 deg)
			RbtDa.wrist_phi2b		= 90;		// wrist_phi2b/deg		Link arm angle (directed horizontally = 90 deg)
			RbtDa.wrist_L3_2b		= 0.6;
			//T4 performance
			RbtDa.T4_stat           = 14.4207;		// T4_stat/Nm	Acceleration moment needed for acc about axis 4. only link 4 is accelerated
			RbtDa.Lof_oarm			=0;
		}
	}
}
