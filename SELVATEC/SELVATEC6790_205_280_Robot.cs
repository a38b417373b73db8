/*
 * Gives the RobotCalc base one fixed set of parameters: the constructor stores a label in _rbInfo
 * and writes literal constants into RbtDa. C# runs the base constructor first, so these
 * assignments replace any values RbtDa held once that constructor finished.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
	public class SELVATEC6790_205_280_Robot: RobotCalc.RobotCalc
	{
		public SELVATEC6790_205_280_Robot()
		{
			_rbInfo                 = "SELVATEC 6790 -205/2.80";
		
			RbtDa.L_tilthus=		0.2		;
			// T5a_stat, wrist_T5_tilt and T4_stat hold the same literal, as do T6b_stat and
			// wrist_T6_tilt. Changing one leaves the others as they are.
			RbtDa.T5a_stat=			1263.465216 ;
			RbtDa.T6b_stat=		    548.481024 ;
			RbtDa.T6c_stat=		    624.951936 ;
			RbtDa.Acc5a=	    	8 ;
			RbtDa.Acc6b=		    8 ;
			RbtDa.Acc6c=		    11 ;
			RbtDa.phi5=		        45 ;
			RbtDa.J0_xy=		    15 ;
			RbtDa.J0_z=		        15 ;
			// T5a_acc and T6b_acc repeat wrist_Tacc5_tilt and wrist_Tacc6_tilt below.
			RbtDa.T5a_acc=		    1704.56279706693 ;
			RbtDa.T6b_acc=	    	638.083519262542 ;
			RbtDa.T6c_acc=		    839.420450741261 ;
			RbtDa.phi3=		        17 ;
			RbtDa.L3=			    1.18930471487084 ;
			RbtDa.T3_arm=		    1183.19595262162 ;
			RbtDa.T3_arm_limit=		0 ;
			RbtDa.T3_max=			4931.73070676169 ;
			RbtDa.L_uarm=		    1.28 ;
			RbtDa.phi2a=		    53 ;
			RbtDa.T2a_damp=		    -5358.87314129886 ;
			RbtDa.T2a_arm=		    5360.90009149463 ;
			RbtDa.T2a_arm_limit=	0 ;
			RbtDa.T2a_max=		    6201.51164362659 ;
			RbtDa.phi2b=		    -65 ;
			RbtDa.T2b_damp=		    6329.45387658198 ;
			RbtDa.T2b_arm=	       	-3640.41461895582 ;
			RbtDa.T2b_arm_limit=	0 ;
			RbtDa.T2b_max=		    4019.100865591 ;
			// T2_max equals the larger of T2a_max (6201.51…) and T2b_max (4019.10…). It is a
			// literal, so it does not follow changes to either.
			RbtDa.T2_max=		    6201.51164362659 ;
			RbtDa.J5_max=		    250 ;
			RbtDa.J6_max=		    185 ;
			RbtDa.THW_max=		    245 ;
			RbtDa.THW_min=		    20 ;
			RbtDa.wrist_THW_max_0=	0 ;
			RbtDa.wrist_THW_max_5=	0 ;
			RbtDa.wrist_THW_max_20=	0 ;
			// 0.0174532925199433 is π/180, one degree in radians.
			RbtDa.wrist_phi_min=	0.0174532925199433 ;
			RbtDa.wrist_Mmax_tilt=	273 ;
			RbtDa.wrist_T6_tilt=	548.481024 ;
			RbtDa.wrist_T5_tilt=	1263.465216 ;
			RbtDa.wrist_T3_tilt=	3748.53475414007 ;
			RbtDa.wrist_T2a_tilt=	6199.48469343082 ;
			RbtDa.wrist_T2b_tilt=	1330.06160796484 ;
			RbtDa.wrist_Mcent_max=	1137.1186944 ;
			RbtDa.wrist_Tacc5_tilt=	1704.56279706693 ;
			RbtDa.wrist_Tacc6_tilt=	638.083519262542 ;
			RbtDa.wrist_reach=		2.8 ;
			RbtDa.wrist_hast_ax1=	100 ;
			RbtDa.wrist_hast_procent=1 ;
			RbtDa.wrist_Jlimit_5=	275 ;
			RbtDa.wrist_Jlimit_6=	250 ;
			RbtDa.wrist_acc5_tilt=	2.42 ;
			RbtDa.wrist_acc6_tilt=	2 ;
			// wrist_phi2a and wrist_phi2b repeat phi2a and phi2b (53 and -65).
			RbtDa.wrist_phi2a=		53 ;
			RbtDa.wrist_phi2b=		-65 ;
			RbtDa.wrist_L3_2b=		1.19543137904302 ;
			RbtDa.T4_stat=			1263.465216 ;
			// Lof_oarm repeats the 0.2 given to L_tilthus.
			RbtDa.Lof_oarm=		    0.2 ;

		}
	}
}
