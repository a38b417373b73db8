/*
 * Defines one robot model as a subclass of RobotCalc.RobotCalc. Its only member is a parameterless
 * constructor, which sets the base-class description string and then assigns fixed numeric values
 * to fields of RbtDa, so every instance carries identical data.
 */
namespace SELVATEC 
{
 /// <summary>
 /// Robot SELVATEC6700/155-2.85
 /// </summary>
 public class SELVATEC6700_155_285_Robot : RobotCalc.RobotCalc
 {
  /// <summary>
  /// No arguments are accepted; each value is written straight into RbtDa.
  /// </summary>
  public SELVATEC6700_155_285_Robot()
  {
   base._rbInfo = "SELVATEC 6700 -155/2.85" ;
	
	RbtDa.L_tilthus    = 0.2 ;
	RbtDa.T5a_stat     = 926.69184  ;
	RbtDa.T6b_stat     = 360.788256 ;
	RbtDa.T6c_stat     = 410.37192 ;
	RbtDa.Acc5a       = 8.0;		
	RbtDa.Acc6b       = 8.0;		
	RbtDa.Acc6c       = 11.0;	
	
	RbtDa.phi5      = 45.0 ;
	RbtDa.J0_xy     = 15.0 ;
    RbtDa.J0_z      = 15.0 ;
    RbtDa.T5a_acc   = 1271.01715613424 ;			
	RbtDa.T6b_acc   = 450.259814710068 ;			
	RbtDa.T6c_acc   = 588.850923440543 ;
	
	RbtDa.phi3       = 15.0 ;

    RbtDa.L3         = 1.39681552212803	;

    RbtDa.T3_arm     = 1366.68159723692;
    RbtDa.T3_arm_limit	=  0.0;
    RbtDa.T3_max     = 4506.86586018289;

    RbtDa.L_uarm     = 1.125;

    RbtDa.phi2a      = 25.0;
    RbtDa.T2a_damp   = -2560.9091146314;
    RbtDa.T2a_arm    = 3150.84493458026 ;
    RbtDa.T2a_arm_limit		= 0.0;
    RbtDa.T2a_max    = 4670.57836807051;

    // phi2b is negative while phi2a is positive, and T2b_damp and T2b_arm carry the opposite signs
    // of their 2a counterparts.
    RbtDa.phi2b      = -65.0;
    RbtDa.T2b_damp   = 6329.45387658198 ;
    RbtDa.T2b_arm    = -2573.48586297234 ;
    RbtDa.T2b_arm_limit = 0.0 ;
    RbtDa.T2b_max    = 5226.57711603218 ;
    // T2_max repeats T2b_max, the larger of the two T2 maxima (5226.58 against 4670.58 for
    // T2a_max).
    RbtDa.T2_max     = 5226.57711603218 ;

    RbtDa.J5_max     = 195.0	;
    RbtDa.J6_max     = 145.0 ;

    RbtDa.THW_max    = 190.0;
    RbtDa.THW_min    = 40.000;

    RbtDa.wrist_THW_max_0   = 0.0;
    RbtDa.wrist_THW_max_5   = 0.0;
    RbtDa.wrist_THW_max_20  = 0.0;

    RbtDa.wrist_phi_min        = 1.7453292519943295E-2;

    RbtDa.wrist_Mmax_tilt      =  211.0;		        
    // wrist_T6_tilt, wrist_T5_tilt, wrist_Tacc5_tilt and wrist_Tacc6_tilt copy T6b_stat, T5a_stat,
    // T5a_acc and T6b_acc exactly, so the pairs diverge if only one side is edited.
    RbtDa.wrist_T6_tilt        = 360.788256;
		
    RbtDa.wrist_T5_tilt        = 926.69184;
		
    RbtDa.wrist_T3_tilt        = 3140.18426294597;

    RbtDa.wrist_T2a_tilt       =  4080.64254812165 ;

    RbtDa.wrist_T2b_tilt       = 1470.60910242254 ;

    RbtDa.wrist_Mcent_max      = 834.022656;

    RbtDa.wrist_Tacc5_tilt     = 1271.01715613424 ;			
		
    RbtDa.wrist_Tacc6_tilt     = 450.259814710068 ;		       
		
    RbtDa.wrist_reach     = 2.85  ;

    RbtDa.wrist_hast_ax1	    = 110.0;

    RbtDa.wrist_hast_procent   = 0.9;

    RbtDa.wrist_Jlimit_5       = 215.0 ;

    RbtDa.wrist_Jlimit_6 = 195.0;

    RbtDa.wrist_acc5_tilt      = 2.42;

    RbtDa.wrist_acc6_tilt   = 2.0;

    // wrist_phi2a and wrist_phi2b repeat phi2a and phi2b.
    RbtDa.wrist_phi2a   = 25.0;

    RbtDa.wrist_phi2b   = -65.0 ;

    RbtDa.wrist_L3_2b  = 1.40463226564229;		              

    // T4_stat holds the same figure as T5a_stat and wrist_T5_tilt.
    RbtDa.T4_stat      = 926.69184  ;

    RbtDa.Lof_oarm     = 0.2 ;
  }
 }
}
