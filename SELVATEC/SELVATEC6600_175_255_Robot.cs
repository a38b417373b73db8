namespace SELVATEC
{
    /// <summary>
    /// Only the constructor is defined. Every value is written into the inherited RbtDa, so this
    /// type only supplies data for the calculations in RobotCalc.
    /// </summary>
    public class SELVATEC6600_175_255_Robot : global::RobotCalc.RobotCalc
    {
        public SELVATEC6600_175_255_Robot()
        {
            // The "/2.55" suffix matches wrist_reach below. Keep the two in step if the model
            // changes.
            _rbInfo = "SELVATEC6600-175/2.55" ; 

            // ID=1017
            RbtDa.L_tilthus = 0.2 ; // distance between Hub_Foundation and Hub_Tilt [m] (see product manual for distance X-value)
            // Equal to T5a_stat, so axis 4 and axis 5 start from the same static wrist load.
            RbtDa.T4_stat = 961.38 ; // axis 4 static load from wristelements and additional load [Nm]
            RbtDa.T5a_stat = 961.38 ; // axis 5 configured position static load from wristelements and additional load [Nm]
            RbtDa.T6b_stat = 374.25 ; // axis 6 configured position static load from wristelements and additional load [Nm]
            RbtDa.T6c_stat = 429.19 ; // axis 6 configured zero position static load from wristelements and additional load [Nm]
            RbtDa.Acc5a = 8.000000 ; // wristunit axis 5 configured position acceleration [rad/sec2]
            RbtDa.Acc6b = 8.000000 ; // wristunit axis 6 configured position acceleration [rad/sec2]
            // Higher than Acc6b because the zero position case has its own limits (T6c_stat,
            // T6c_acc).
            RbtDa.Acc6c = 11.000000 ; // wristunit axis 6 configured zero position acceleration [rad/sec2]
            RbtDa.phi5 = 45.000000 ; // wristunit axis 5 configured position angle [deg]
            RbtDa.J0_xy = 15.000000 ; // wristunit inertia of the axes 5 and 6 before the wrist around the X and Y axis [kgm2]
            RbtDa.J0_z = 15.000000 ; // wristunit inertia of the axes 5 and 6 before the wrist around the Z axis [kgm2]
            RbtDa.T5a_acc = 1238.84 ; // wristunit axis 5 configured position additional load torque [Nm]
            RbtDa.T6b_acc = 451.17 ; // wristunit axis 6 configured position additional load torque [Nm]
            RbtDa.T6c_acc = 588.79 ; // wristunit axis 6 configured zero position additional load torque [Nm]

            // ID=1018
            RbtDa.phi3 = 18.000000 ; // to arm lower link, angle from robot base horizontal plane [deg]
            RbtDa.L3 = 1.148000 ; // to axis 2, distance from axis 5 [m]
            // T3_max minus this value gives 4529.43 - 1350.15 = 3179.28, which is exactly
            // wrist_T3_tilt. Change these three values together.
            RbtDa.T3_arm = 1350.150000 ; // to robot arm, static axis 3 torque from arm weight [Nm]
            // The zero adjustments here and for axis 2 mean the arm torques are used unmodified.
            RbtDa.T3_arm_limit = 0.000000 ; // to robot arm, torque adjustment if axis configuration [Nm].
            RbtDa.T3_max = 4529.430000 ; // axis 3 max. torque not using any torque limiting brake [Nm]

            // ID=1019 
            RbtDa.L_uarm = 1.075000 ; // to axis 3, from the robot mounting surface [m]
            RbtDa.phi2a = 26.000000 ; // to arm upper link, angle from robot base plane [deg]
            // The damper torque has the opposite sign at phi2a (-3309.8) and at phi2b (+6929.1).
            // The arm torque flips sign too, so the signs carry meaning and must not be
            // normalised.
            RbtDa.T2a_damp = -3309.800000 ; // to robot arm, axis 2 torque of the damper [Nm]
            RbtDa.T2a_arm = 3386.490000 ; // to robot arm, axis 2 torque from arm weight and damper [Nm]
            RbtDa.T2a_arm_limit = 0.000000 ; // to robot arm, torque adjustment if axis configuration [Nm]
            RbtDa.T2a_max = 4296.130000 ; // axis 2 max. torque not using any torque limiting brake [Nm]

            // ID=1020
            RbtDa.phi2b = -65.000000 ; // to robot arm, axis 2 angle [deg]
            RbtDa.T2b_damp = 6929.100000 ; // to robot arm, axis 2 torque of the damper [Nm]
            RbtDa.T2b_arm = -3063.710000 ; // to robot arm, axis 2 torque from arm weight and damper [Nm]
            RbtDa.T2b_arm_limit = 0.000000 ; // to robot arm, torque adjustment if axis configuration [Nm]
            RbtDa.T2b_max = 5137.170000 ; // axis 2 max. torque not using any torque limiting brake [Nm]
            // Equals the larger of T2a_max (4296.13) and T2b_max (5137.17), so it is the overall
            // axis 2 limit.
            RbtDa.T2_max = 5137.170000 ; // axis 2 max torque [Nm]

            // ID=1026
            RbtDa.J5_max = 195.000000 ; // wristunit max axis 5 motion range [deg]
            RbtDa.J6_max = 145.000000 ; // wristunit max axis 6 motion range [deg]

            // ID=1027 
            RbtDa.THW_max = 210.000000 ; // wristelement, max torque demand representing the inertia of an empty tool [Nm]
            RbtDa.THW_min = 30.000000 ; // wristelement, min torque demand representing the inertia of an empty tool [Nm]

            // ID=1028 
            RbtDa.wrist_THW_max_0 = 0.000000 ; // tilttable, THW_max_wrist_program_value for loadcase 0
            // All tilt table program values are zero for load cases 0, 5 and 20.
            RbtDa.wrist_THW_max_5 = 0.000000 ; // tilttable, THW_max_wrist_program_value for loadcase 5
            RbtDa.wrist_THW_max_20 = 0.000000 ; // tilttable, THW_max_wrist_program_value for loadcase 20

            // ID=1029
            RbtDa.wrist_phi_min = 0.017450 ; // tilttable, angle when tilt axis config. is on the side [rad]

            // ID=1030 
            RbtDa.wrist_Mmax_tilt = 255.000000 ; // tilttable, max tilt_torque [Nm]
            // The tilt static torques repeat the upright values: T6 = T6b_stat and T5 = T5a_stat.
            RbtDa.wrist_T6_tilt = 374.250000 ; // tilttable, static axis_6 torque from wristelements [Nm]
            RbtDa.wrist_T5_tilt = 961.380000 ; // tilttable, static axis_5 torque from wristelements [Nm]
            RbtDa.wrist_T3_tilt = 3179.280000 ; // tilttable, static axis_3 torque from tool mass [Nm]
            RbtDa.wrist_T2a_tilt = 4219.450000 ; // tilttable, static axis_2 torque from tool mass [Nm]
            RbtDa.wrist_T2b_tilt = 1271.780000 ; // tilttable, static axis_2 torque from tool mass [Nm]
            RbtDa.wrist_Mcent_max = 865.240000 ; // tilttable, arm_torque caused by centrifugal rotation force [Nm]
            // This is T5a_acc at full precision (1238.84 rounded). wrist_Tacc6_tilt likewise
            // matches T6b_acc.
            RbtDa.wrist_Tacc5_tilt = 1238.838317 ; // tilttable, acceleration axis_5 torque from tool mass [Nm]
            RbtDa.wrist_Tacc6_tilt = 451.1693735 ; // tilttable, acceleration axis_6 torque from tool mass [Nm]

            // ID=1031
            RbtDa.wrist_reach = 2.550000 ; // tilttable, reach with weight [m]
            RbtDa.wrist_hast_ax1 = 100.000000 ; // tilttable, available speed on axis 1 [deg/sec]
            // Holds 1.0 although the unit is given as percent. Whether this means 1 % or a full
            // fraction depends on how RobotCalc reads it.
            RbtDa.wrist_hast_procent = 1.000000 ; // tilttable, complete path with portion [%]
            RbtDa.wrist_Jlimit_5 = 215.000000 ; // tilttable, moves with max limitation on axis_5 [deg]
            RbtDa.wrist_Jlimit_6 = 195.000000 ; // tilttable, moves with max limitation on axis_6 [deg]
            RbtDa.wrist_acc5_tilt = 2.420000 ; // tilttable, acceleration of axis 5 [rad/sec2]
            RbtDa.wrist_acc6_tilt = 2.000000 ; // tilttable, acceleration of axis 6 [rad/sec2]

            // ID=1032
            RbtDa.wrist_phi2a = 26.000000 ; // tilttable, axis angle [deg]
            RbtDa.wrist_phi2b = -65.000000 ; // tilttable, axis angle [deg]
            // Slightly longer than L3 (1.148 m).
            RbtDa.wrist_L3_2b = 1.155000 ; // tilttable, distance from load radius for axis_2 calculations [m]
        }
    }
}
